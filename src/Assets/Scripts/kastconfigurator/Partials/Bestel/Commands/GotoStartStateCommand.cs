/*
 * Puts the app back to its start by setting the application state, edit state and edit mode to
 * fixed values, then announces all three with one APP_STATE_CHANGE.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class GotoStartStateCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager{ get; set;}

        private GameObject HudFps;
        private GameObject mainCam;

		public override void Execute ()
		{
			stateManager.currentAppState = "APPLICATION_START_STATE";
			stateManager.currentState = "EDIT_KAST_DEUREN_STATE";
            stateManager.currentMode = "EDIT_DEUREN_MODE";
			
            dispatcher.Dispatch("APP_STATE_CHANGE");
		}
	}
}
