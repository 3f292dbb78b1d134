/*
 * Stores the edit mode passed as event data in stateManager.currentMode and announces it with
 * APP_STATE_CHANGE.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class GotoEditModeCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager{get; set;}

		public override void Execute ()
		{
			stateManager.currentMode = (string)evt.data;

			dispatcher.Dispatch("APP_STATE_CHANGE");
		}
	}
}
