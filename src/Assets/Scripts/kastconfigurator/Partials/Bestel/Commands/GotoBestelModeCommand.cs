/*
 * Stores the order mode passed as event data in stateManager.currentBestelMode and announces it
 * with APP_STATE_CHANGE.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class GotoBestelModeCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager{ get; set;}

		public override void Execute ()
		{
			stateManager.currentBestelMode = (string)evt.data;
			dispatcher.Dispatch("APP_STATE_CHANGE");
		}

	}
}
