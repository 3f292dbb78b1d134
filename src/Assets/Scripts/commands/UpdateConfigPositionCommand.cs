using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class UpdateConfigPositionCommand : EventCommand
	{
		#region Injections
		[Inject]
		public IKastManager kastManager { get; set; }
		#endregion
		
		private TotaalVO config;
		
		public UpdateConfigPositionCommand():base(){ }
		
		
		public override void Execute()
		{
			config = kastManager.totaalConfig;
			PivotPointCorrection();
		}
		
		/**
		 * Berekent de afwijking van het pivotpunt ten opzichte van het echte centrale punt van het 3D model
		 * en zet deze als lokale positie van de totaalconfig.
		 */ 
		private void PivotPointCorrection() {
			float aPivotPointX = 0;
			// Z offset is how much deeper the right side is than the left, never negative.
			// Example: depthRight 60 and depthLeft 40 give 20.
			float aPivotPointZ = config.depthRight > config.depthLeft ? config.depthRight - config.depthLeft : 0;
			int aKaststroken = config.Kasten.Count;
			// A left kast shifts X by its depth. A left corner shifts X by its width minus the
			// corner front depth.
			if (config.kastLinks) {
				aPivotPointX = config.Kasten[0]._3d.depth;
			} else if (config.hoekLinks) {
				aPivotPointX = config.Kasten[0]._3d.width - kastManager.HoekkastDepthFront();
			}
			// When the only corner is a right corner at the start of the first kast, Z is replaced
			// by its depth minus the corner front depth.
			if(!config.hoekLinks && config.hoekRechts && config.Kasten[0].kastdelen.Count > 0 && (config.Kasten[0].kastdelen[0] as KastDeelVO).type == "hoek") {
				aPivotPointZ = config.Kasten [0]._3d.depth - kastManager.HoekkastDepthFront();
			} 
			config._3d.localPosition = new Vector3 (aPivotPointX, 0, aPivotPointZ);			
		}	
	}
}
