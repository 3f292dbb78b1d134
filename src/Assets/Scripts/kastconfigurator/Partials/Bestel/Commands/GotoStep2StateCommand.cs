/*
 * Enters step 2 by setting currentAppState, then dispatches APP_STATE_CHANGE and
 * SET_CAMERA_POSITION so listeners can react to the new step.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class GotoStep2StateCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager{ get; set;}

		[Inject]
		public IKastManager kastManager{ get; set;}

		public override void Execute ()
		{
			stateManager.currentAppState = "APPLICATION_STAP2_STATE";

            dispatcher.Dispatch("APP_STATE_CHANGE");
            dispatcher.Dispatch("SET_CAMERA_POSITION");
		}

	}
}
