/*
 * Replaces one door with the matching part in the selected part's uitvoering. The door is found
 * from the EditVO event data; zweefdeur kasten use their own deuren array and other kasten the
 * kastdeel's deuren. The lookup keeps the old vo, type, famHeight and famWidth. The result goes
 * through SwitchKastdeur, is written back to the same slot, and KAST_MODEL_UPDATED is dispatched.
 */
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class SwitchDeurUitvoeringCommand : EventCommand
	{
		[Inject]
		public IKastManager kastManager { get; set; }	
		[Inject]
		public IPartsManager partsManager { get; set; }	
		
		public SwitchDeurUitvoeringCommand():base(){}
		
		public override void Execute()
		{
			EditVO aData = evt.data as EditVO;

			int aKastIndex = aData.kastIndex;
			int aKastdeelIndex = aData.kastdeelIndex;
			int aDeurIndex = 0;
			KastDeurVO aOldKastDeur;
			KastDeurVO aNewKastDeur;
			KastDeurVO aKastdeur = partsManager.selectedPart as KastDeurVO;
			KastVO aKast = kastManager.totaalConfig.Kasten [aKastIndex];
			
			// A negative kastdeelIndex marks the second door: adding 100 gives the real index, so
			// -98 becomes kastdeel 2 with door index 1.
			if (aKastdeelIndex < 0) {
				aKastdeelIndex += 100;
				aDeurIndex = 1;
			}
			if (aKast.deurType == "zweefdeur") {
				aOldKastDeur = aKast.deuren [aDeurIndex];
			} else {
				aOldKastDeur = (aKast.kastdelen [aKastdeelIndex] as KastDeelVO).deuren [aDeurIndex];
			}
			aNewKastDeur = (KastDeurVO)partsManager.getPartByProperties (	
				aOldKastDeur.vo, 
				aOldKastDeur.type, 
				aOldKastDeur.famHeight, 
				aOldKastDeur.famWidth, 
				aKastdeur.uitvoering);
			
			aNewKastDeur = aOldKastDeur.SwitchKastdeur(aNewKastDeur, aKast);
			
			if (aKast.deurType == "zweefdeur") {
				kastManager.totaalConfig.Kasten [aKastIndex].deuren [aDeurIndex] = aNewKastDeur;
			} else {
				(kastManager.totaalConfig.Kasten [aKastIndex].kastdelen [aKastdeelIndex] as KastDeelVO).deuren [aDeurIndex] = aNewKastDeur;	
			}
			
			dispatcher.Dispatch(UpdateEvent.KAST_MODEL_UPDATED);
		}
	}
}
