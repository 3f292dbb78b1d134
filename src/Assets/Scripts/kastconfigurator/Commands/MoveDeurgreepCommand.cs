/*
 * Flips the positioning of the first door of one cabinet section between "L" and "R", then
 * rebuilds that section and dispatches KAST_MODEL_UPDATED; the cabinet and section indexes come
 * from the EditVO in the event data.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class MoveDeurgreepCommand : EventCommand
	{
        [Inject]
		public IKastManager kastManager{ get; set;}
		
		public override void Execute ()
		{
			EditVO editData = (EditVO) evt.data;
			KastDeelVO kastdeelToUpdate = (KastDeelVO) kastManager.totaalConfig.Kasten[editData.kastIndex].kastdelen[editData.kastdeelIndex];
			KastDeurVO currentDeur = kastdeelToUpdate.deuren[0];
			string richting = currentDeur.positioning;

			switch (richting)
			{
				case "L":
					currentDeur.positioning = "R";
					break;
				case "R":
				    currentDeur.positioning = "L";
					break;
				// Any other value stays unchanged, but the section is still rebuilt and the update
				// still dispatched.
				default:
				    Debug.LogWarning("Unknown direction");
					break;
			}
            
            kastManager.UpdateParts(new int[] {editData.kastIndex}, new int[] {editData.kastdeelIndex});
            dispatcher.Dispatch("KAST_MODEL_UPDATED");
		}


	}
}
