/*
 * Sets the selected part as the sluiting on doors in all kasten. Zweefdeur kasten use their own
 * deuren array, and other kasten use the deuren of each non-hoek kastdeel. Picking either geen
 * sluiting id stores null as the kast's sluitingType and on the doors. Every setSluiting call
 * dispatches KAST_MODEL_UPDATED.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class SwitchDeurSluitingCommand : EventCommand
	{
		#region Injections
		[Inject]
		public IKastManager kastManager { get; set; }
		[Inject]
		public IPartsManager partsManager { get; set; }	
		#endregion
		
		private KastDeelVO curKastdeel;
		private KastOnderdeelVO sluiting;

		public SwitchDeurSluitingCommand():base(){}
		
		
		public override void Execute()
		{
			List<KastVO> kasten = kastManager.totaalConfig.Kasten;
			foreach (KastVO kast in kasten) {
				kast.sluitingType = setSluitingType(kast);
				if (kast.deurType == "zweefdeur") {
					setSluiting(kast.deuren, kast.sluitingType);
				} else {
					foreach (KastDeelVO kastdeel in kast.kastdelen) {
						if (kastdeel.type != "hoek") {
							setSluiting(kastdeel.deuren, kast.sluitingType);
						}
					}
				}
			}
		}
		

		
		private IPartVO setSluitingType(KastVO kast){
			String partId = partsManager.selectedPart.id;
			if (partId == "geen_zweefdeur_sluiting" || partId == "geen_draaideur_sluiting") {
				return null;
			} else {
				return (partsManager.selectedPart);
			}
		}
		
		private void setSluiting(KastDeurVO[] _kastDeuren, IPartVO _sluiting){
			for (int i = 0; i < _kastDeuren.Length; i++) {
				if (_kastDeuren [i] != null) {
					// The two leeg door ids never get a sluiting, and null door slots are left
					// untouched.
					if (_kastDeuren [i].id != null && (_kastDeuren [i].id == "stock_draaideur_leeg" || _kastDeuren [i].id == "draaideur_200_leeg")) {
						_kastDeuren [i].sluiting = null;		
					} else {			
						// The as-cast gives null when the part is not a KastOnderdeelVO.
						_kastDeuren [i].sluiting = _sluiting as KastOnderdeelVO;		
					}
				}			
			}
			
			dispatcher.Dispatch(UpdateEvent.KAST_MODEL_UPDATED);
		}
	}
}
