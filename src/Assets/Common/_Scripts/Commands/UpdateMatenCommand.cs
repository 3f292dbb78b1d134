/*
 * Recomputes the overall width, depthLeft, depthRight and height of the total configuration, then
 * dispatches MATEN_UPDATED. Kasten are used in list order through a running index l: an optional
 * left kast, an optional left hoek, a straight front kast, all remaining kasten when the first
 * kast is a zweefdeur, then an optional right hoek and an optional right kast. Side pieces add
 * their width to a depth and their depth to the width, the reverse of front pieces. Each step runs
 * only while l is below the kast count.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

namespace kastconfigurator
{
	public class UpdateMatenCommand : EventCommand
	{
		#region Injections
		[Inject]
		public IKastManager kastManager { get; set; }
		#endregion
			
		private TotaalVO config;
		
		public UpdateMatenCommand():base(){ }
				
		public override void Execute() {
			config = kastManager.totaalConfig;
			
			SetMaten();
			dispatcher.Dispatch(UpdateEvent.MATEN_UPDATED);
		}
		
		
		private void SetMaten() {
			int l = 0;
			int nKasten = config.Kasten.Count;
			// Keeps the index of the left hoek, or -1 when there is none, so the right hoek can
			// tell whether it directly follows it.
			int hoekO = -1;
			config.width = 0;
			config.depthLeft = 0;
			config.depthRight = 0;
			// Height comes from the first kast alone, so Kasten must not be empty.
			config.height = config.Kasten [0]._3d.height;
			
			if(config.kastLinks && l < nKasten) {
				config.depthLeft += config.Kasten [l]._3d.width;
				config.width += config.Kasten[l]._3d.depth;
				l++;
			}
			
			if(config.hoekLinks && l < nKasten) {
				config.depthLeft += config.Kasten [l]._3d.width;
				config.width += config.kastLinks ? kastManager.HoekkastDepthFront() : config.Kasten [l]._3d.depth;	
				hoekO = l;
				l++;
			}
			
			if(l < nKasten && config.Kasten [l].kastdelen.Count > 0 && (config.Kasten [l].kastdelen [0] as KastDeelVO).type != "hoek") {
				config.width += config.Kasten [l]._3d.width;
				config.depthLeft += config.Kasten [l]._3d.depth;
				if (config.hoekLinks) {
					// With a left hoek, the previous kast's depth minus the hoekkast front depth
					// is taken back off depthLeft.
					config.depthLeft -= config.Kasten[l - 1]._3d.depth - kastManager.HoekkastDepthFront();
				}
				config.depthRight += config.Kasten [l]._3d.depth;
				l++;	
			}
			
			if (config.Kasten[0].deurType == "zweefdeur") {
				for(;l < nKasten; l++) {
					config.width += config.Kasten[l]._3d.width;	
				}
			}
			if(config.hoekRechts && l < nKasten) {
				config.width += config.Kasten [l]._3d.width;
				// The right hoek adds its own depth only when it is the first kast or directly
				// follows the left hoek; otherwise it adds the hoekkast front depth.
				config.depthRight += l == 0 || l == hoekO + 1 ? config.Kasten [l]._3d.depth : kastManager.HoekkastDepthFront();
				l++;
			}
			
			if(config.kastRechts && l < nKasten) {
				config.depthRight += config.Kasten[l]._3d.width;	
				config.width += config.Kasten[l]._3d.depth;
				if (config.hoekRechts) {
					config.width -= config.Kasten[l - 1]._3d.depth - kastManager.HoekkastDepthFront();
				}
				l++;
			}	
		}
	}
}
