using System;
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class UpdateKastModelCommand : EventCommand
	{
		#region Injections
		[Inject]
		public IStateManager stateManager { get; set; }
		[Inject]
		public IKastManager kastManager { get; set; }
		[Inject]
		public IPartsManager partsManager { get; set; }
		#endregion
			
		private TotaalVO totaalConfig;
			
		public UpdateKastModelCommand():base(){ }
		
		
		public override void Execute()
		{
			totaalConfig = kastManager.totaalConfig;
			
			// Flags are reset first, because SetFlagsConfig only ever sets them to true.
			ResetConfig();
			SetPositionsKasten();
			// The door type is taken from Kasten[0], so the list must not be empty.
			UpdateStateManager(totaalConfig.Kasten[0].deurType);
			
			// The pivot correction reads the depthLeft and depthRight that the maten update
			// writes, so keep this order.
			dispatcher.Dispatch(UpdateEvent.UPDATE_MATEN);			
			dispatcher.Dispatch(UpdateEvent.UPDATE_CONFIG_POSITION);
			dispatcher.Dispatch(UpdateEvent.KAST_MODEL_UPDATED);
		}
		
		/**
		 * Reset totaalconfig
		 */
		private void ResetConfig()
		{
			totaalConfig.hoekLinks = false;
			totaalConfig.hoekRechts = false;
			totaalConfig.kastLinks = false;
			totaalConfig.kastRechts = false;
			totaalConfig._3d.width = 0;
			totaalConfig._3d.height = 0;
			totaalConfig._3d.depth = 0;
			totaalConfig.depthLeft = 0;
			totaalConfig.depthRight = 0;
		}

		/**
		 * Plaatst de Kasten en de Kastdelen op de goede posities en met de goede rotaties
		 * tevens worden de vlaggen van totaalconfig en de maten van de kast (width, height, depth) ingesteld
		 * Hiervoor wordt gebruik gemaakt van transform objecten (_p = position, r = rotation)
		 * De position transformer '_p' wordt voor het plaatsen van een kastdeel direct op de benodigde posities in de kast
		 * gezet. Met transformer 'r' wordt de rotatie bijgehouden van het betreffende kastdeel vanaf het beginpunt van een
		 * kast. Hoeken hebben een gesplitste rotatie, voor en na de hoek stap. Hierdoor kun je zien dat de voorkant van een 
		 * kastdeel altijd naar voren is gericht (normaliter);
		 */ 
		private void SetPositionsKasten()
		{
			GameObject g = new GameObject ();
			Transform r = g.transform; // r > referentie voor rotatie;

			Vector3 rotation = new Vector3 (0, 0, 0);

			// kasten
			for (int k = 0; k < totaalConfig.Kasten.Count; k++) {
				GameObject p = new GameObject ();
				Transform _p = p.transform; // _p > referentie voor positie
				// rotaties en posities Kasten
				KastVO kast = totaalConfig.Kasten [k];
				// Rotation accumulates over all kasten and kastdelen, including corners. Each
				// kast's rotation therefore includes everything placed before it.
				rotation += kast._3d.rotation;
				r.localRotation = Quaternion.Euler(rotation);
				kast._3d.localRotation = r.localRotation;
				// r is never reset between kasten, so each kast starts where the previous one
				// ended. _p is new per kast, so kastdeel positions are relative to their kast.
				kast._3d.localPosition = r.localPosition;

				// Kast sizes are rebuilt from its kastdelen: widths are summed, while height and
				// depth take the maximum.
				kast._3d.width = 0; // totale breedte van de kast
				kast._3d.height = 0; // totale hoogte van de kast
				kast._3d.depth = 0; // totale diepte van de kast

				// track config parameters
				SetFlagsConfig(kast);

				// rotaties en posities kastdelen
				for (int d = 0; d < kast.kastdelen.Count; d++) {
					KastDeelVO kastdeel = kast.kastdelen[d] as KastDeelVO;

					// altijd bij elke kast terugkeren naar 0 positie om te voorkomen dat posities te ver gaan lopen
					kastdeel._3d.localPosition = _p.localPosition;
					// position update
					rotation += kastdeel._3d.rotation;

					kast._3d.width += kastdeel._3d.width;
					kast._3d.height = Mathf.Max (kast._3d.height, kastdeel._3d.height);
					kast._3d.depth = Mathf.Max (kast._3d.depth, kastdeel._3d.depth);
					// famHeight is not reset here, so it can only grow.
					kast.famHeight = Math.Max(kast.famHeight, kastdeel.famHeight);
					
					// A corner moves 18, turns half its rotation, moves the width of the basis
					// part, turns the other half, then moves 18 again. A 90 degree corner
					// therefore turns 45 at each half.
					if (kastdeel.type == "hoek") {
						Vector3 tempPos = _p.localPosition;

						// 1e stap van 18
						_p.Translate (Vector3.right * 18);
						r.Translate (Vector3.right *18);
						
						// eerste helft van de rotatie van de hoek
						_p.localRotation *= Quaternion.Euler(kastdeel._3d.rotation / 2);
						r.localRotation *= Quaternion.Euler(kastdeel._3d.rotation / 2);
						// translatie over de breedte van het basisdeel
						_p.Translate (Vector3.right * partsManager.allParts["stock_draaideur_basis_wit_50"]._3d.width);
						r.Translate (Vector3.right * partsManager.allParts["stock_draaideur_basis_wit_50"]._3d.width);
						
						// tweede helft van de rotatie van de hoek
						_p.localRotation *= Quaternion.Euler(kastdeel._3d.rotation / 2);
						r.localRotation *= Quaternion.Euler(kastdeel._3d.rotation / 2);
						
						// 2e stap van 18
						_p.Translate (Vector3.right * 18);
						r.Translate (Vector3.right * 18);
							
					} else {// indien geen hoek
						// positie
						_p.Translate (Vector3.right * kastdeel._3d.width);
						r.Translate (Vector3.right * kastdeel._3d.width);
						
					}
					kastdeel = kastManager.UpdateBasicParts(kastdeel);
				}
				// The helper GameObjects only serve as transforms and are destroyed once the loop
				// no longer needs them.
				UnityEngine.Object.Destroy(p);
			}
			UnityEngine.Object.Destroy(g);
		}
		
		private void SetFlagsConfig(KastVO kast) {
			// Must run after localRotation is set above. Rounded yaw 270 means left kast or left
			// corner, 90 means right kast, and 0 with a leading corner means right corner.
			int kastRotation = (int)Mathf.Round(kast._3d.localRotation.eulerAngles.y);
				if(kast.kastdelen.Count > 0 ) {
					if(kastRotation == 270f) {
						if((kast.kastdelen[0] as KastDeelVO).type != "hoek") {
							totaalConfig.kastLinks = true;
						} else {
							totaalConfig.hoekLinks = true;
						}
					} else if (kastRotation == 0f && (kast.kastdelen[0] as KastDeelVO).type == "hoek") {
						totaalConfig.hoekRechts = true;
					} else if (kastRotation == 90f) {
						totaalConfig.kastRechts = true;
					}
				}
		}
		
		/// <summary>
		/// Without doors, the door editing state and the door editing modes fall back to kastdeel
		/// and parts editing.
		/// </summary>
		private void UpdateStateManager(String _deurType){
			if(_deurType == "GEENDEUREN_TYPE") {
				if (stateManager.currentState == "EDIT_KAST_DEUREN_STATE")	{
					stateManager.currentState = "EDIT_KAST_PARTS_STATE";	
				}
				switch(stateManager.currentMode) {
					case "EDIT_DEUREN_MODE":
					case "EDIT_DEURGREPEN_MODE":
					case "EDIT_DEURSLUITING_MODE":
						stateManager.currentMode = "EDIT_KASTDEEL_MODE";
						break;
					default:
						break;
				}
			}
		}
	}
}
