/*
 * Toggles door visibility by setting or clearing the Deuren layer bit in the main camera's culling
 * mask. It then picks the edit state and mode and dispatches EDIT_MODE_CHANGE and
 * TOGGLE_DEUR_UPDATE.
 */
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class ToggleDeurenCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager { get; set; }
		[Inject]
		public IKastManager kastManager { get; set; }
		
		public ToggleDeurenCommand():base(){}
		
		
		public override void Execute ()
		{
			// Only the first kast's deurType is read, so Kasten must not be empty.
			string _deurtype = kastManager.totaalConfig.Kasten[0].deurType;
			stateManager.deurenEnabled = !stateManager.deurenEnabled;
			GameObject mainCameraObject = GameObject.FindGameObjectWithTag("MainCamera");
			Camera mainCamera = mainCameraObject.GetComponent<Camera>();
			if (stateManager.deurenEnabled) {
				mainCamera.cullingMask |= 1 << LayerMask.NameToLayer("Deuren");
			} else {
				mainCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("Deuren"));
			}
			// Door editing is chosen only when doors are visible and the type has doors; otherwise
			// parts editing is used, with kast mode for zweefdeur.
			if(stateManager.deurenEnabled && _deurtype != "GEENDEUREN_TYPE") {
				stateManager.currentState = "EDIT_KAST_DEUREN_STATE";
				stateManager.currentMode = "EDIT_DEUREN_MODE";
			} else {	
				stateManager.currentState = "EDIT_KAST_PARTS_STATE";	
				stateManager.currentMode = "EDIT_KASTDEEL_MODE";
				if (_deurtype == "zweefdeur") {
					stateManager.currentMode = "EDIT_KAST_MODE";	
				}	
			}		
			dispatcher.Dispatch(UpdateEvent.EDIT_MODE_CHANGE);			
			dispatcher.Dispatch(UpdateEvent.TOGGLE_DEUR_UPDATE);			
		}
	}
}
