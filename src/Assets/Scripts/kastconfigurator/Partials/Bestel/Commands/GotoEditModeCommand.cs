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
			string my_new_state = (string)evt.data;
			stateManager.currentMode = my_new_state;

			dispatcher.Dispatch("APP_STATE_CHANGE");
		}
	}
}
