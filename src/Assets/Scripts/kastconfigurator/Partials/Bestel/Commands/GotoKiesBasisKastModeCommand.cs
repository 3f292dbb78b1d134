/*
 * Stores the event data string in stateManager.kiesBasiskastMode and announces the change with
 * APP_STATE_CHANGE.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class GotoKiesBasisKastModeCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager{get; set;}

		public override void Execute ()
		{
			stateManager.kiesBasiskastMode = (string)evt.data;

			dispatcher.Dispatch("APP_STATE_CHANGE");
		}
	}
}
