/*
 * Flips the 3D view: toggles Camera3D on the CameraView of the CameraManager object and sets its
 * trigger, then flips the state flag and dispatches SHOW_3D_VIEW or HIDE_3D_VIEW to match.
 */
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class Toggle3DViewCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager { get; set; }
		
		public Toggle3DViewCommand():base(){}
		
		public override void Execute ()
		{
			GameObject obj;
			CameraView script;
			
			obj = GameObject.Find("CameraManager");
			script = obj.GetComponent<CameraView>();
			script.Camera3D = !script.Camera3D;
			script.trigger = true;

			stateManager.kast3DViewEnabled = !stateManager.kast3DViewEnabled;
			if (stateManager.kast3DViewEnabled) {
				dispatcher.Dispatch(StateEvent.SHOW_3D_VIEW);
			} else {
				dispatcher.Dispatch(StateEvent.HIDE_3D_VIEW);
			}
		}
	}
}
