/*
 * Flips the maten flag and toggles every camera tagged matenCam. Each camera inverts its own
 * enabled state, so cameras and flag stay in step only if they started in step.
 */
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class ToggleMatenCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager { get; set; }
		
		public ToggleMatenCommand():base(){}
		
		
		public override void Execute()
		{
			stateManager.matenEnabled = !stateManager.matenEnabled;
			GameObject[] objs = GameObject.FindGameObjectsWithTag("matenCam");
			foreach (GameObject obj in objs) {
				Camera cam = obj.GetComponent<Camera>();
				cam.enabled = !cam.enabled;
			}
		}
	}
}
