/*
 * Enters step 3: sets the email order mode, turns the list view off and hides it, then dispatches
 * APP_STATE_CHANGE and SET_CAMERA_POSITION.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class GotoStep3StateCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager{ get; set;}
		
		public override void Execute ()
		{
			stateManager.currentAppState = "APPLICATION_STAP3_STATE";
			stateManager.currentBestelMode = "BESTEL_EMAIL_MODE";
			stateManager.listViewEnabled = false;
			dispatcher.Dispatch("HIDE_KASTLIST_VIEW");
			dispatcher.Dispatch("APP_STATE_CHANGE");
            dispatcher.Dispatch("SET_CAMERA_POSITION");
		}

	}
}
