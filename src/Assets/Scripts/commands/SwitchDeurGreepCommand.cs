/*
 * Applies the currently selected part as the greep of every door in every kast and stores its id
 * as each kast's greepType, then dispatches KAST_MODEL_UPDATED once. The four listed door ids get
 * their greep set to null instead.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

namespace kastconfigurator
{
	public class SwitchDeurGreepCommand : EventCommand
	{
		[Inject]
		public IKastManager kastManager { get; set; }
		[Inject]
		public IPartsManager partsManager { get; set; }
		
		private KastDeelVO curKastdeel;
		private KastOnderdeelVO greep;
		
		public SwitchDeurGreepCommand():base(){}
		
		public override void Execute ()
		{
			// iedere kast in config
			for (int iKast = 0; iKast < kastManager.totaalConfig.Kasten.Count; iKast++) {
				KastVO curKast = kastManager.totaalConfig.Kasten [iKast];
				// zet gewenste greep in totaalconfig
				string _id = partsManager.selectedPart.id;
				curKast.greepType = _id;
				
				// iedere kastdeel
				for (int iKastdeel = 0; iKastdeel < curKast.kastdelen.Count; iKastdeel++) {
					curKastdeel = curKast.kastdelen [iKastdeel] as KastDeelVO;
					// Looked up again for every kastdeel; the as-cast gives null when the part is
					// not a KastOnderdeelVO, which leaves the doors without a greep.
					greep = partsManager.allParts [_id] as KastOnderdeelVO;
					
					// verander greep in kastdeel
					foreach (KastDeurVO _kastdeur in curKastdeel.deuren) {
						// Empty door slots are skipped.
						if (_kastdeur != null) {
							if (_kastdeur.id == "stock_draaideur_spiegel_50" || _kastdeur.id == "stock_draaideur_leeg" || _kastdeur.id == "draaideur_200_spiegel" || _kastdeur.id == "draaideur_200_leeg") {
								_kastdeur.greep = null;
							} else {
								_kastdeur.greep = greep;
							}
						}
					}
				}
			}
			dispatcher.Dispatch(UpdateEvent.KAST_MODEL_UPDATED);
		}
	}
}
