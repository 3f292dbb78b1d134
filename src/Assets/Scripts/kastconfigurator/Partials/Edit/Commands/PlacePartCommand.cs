/*
 * Puts the part selected in partsManager into one slot, chosen by yPosition, of the left or right
 * column of a cabinet section. For autoFit parts, the text after the id's last underscore is
 * replaced by the section width, and a width of 68 counts as 50.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class PlacePartCommand : EventCommand
	{
        [Inject]
		public IKastManager kastManager{ get; set;}

		[Inject]
		public IPartsManager partsManager{ get; set;}

		public override void Execute ()
		{
			EditVO editData = (EditVO) evt.data;
			KastOnderdeelVO part = partsManager.selectedPart as KastOnderdeelVO;

			string newPartID = part.id;
			KastOnderdeelVO newPart;

			KastDeelVO kastdeelToUpdate = kastManager.totaalConfig.Kasten[editData.kastIndex].kastdelen[editData.kastdeelIndex] as KastDeelVO;
			int partWidth = kastdeelToUpdate.famWidth;

			if (kastdeelToUpdate.famWidth == 68)
			{
				partWidth = 50;
			}

			if (part.logic == "autoFit")
			{
                // For example, id "abc_100" placed in a 68-wide section becomes "abc_50", which
                // must exist in allParts.
                newPartID = newPartID.Substring(0, newPartID.LastIndexOf("_") + 1) + partWidth;
			}

			newPart = partsManager.allParts[newPartID] as KastOnderdeelVO;

			if (editData.positioning == "L")
			{
				kastdeelToUpdate.onderdelen[editData.yPosition] = newPart;
			} 
			else if (editData.positioning == "R")
			{
				kastdeelToUpdate.onderdelenrechts[editData.yPosition] = newPart;
			}
			else
			{
                Debug.LogError("onbekende positionering");
			}

            dispatcher.Dispatch("KAST_MODEL_UPDATED");
		}
	}
}
