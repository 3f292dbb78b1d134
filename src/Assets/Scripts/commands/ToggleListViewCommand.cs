/*
 * Flips the list view flag in the state manager and dispatches SHOW_KASTLIST_VIEW or
 * HIDE_KASTLIST_VIEW to match its new value.
 */
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class ToggleListViewCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager { get; set; }
		
		public ToggleListViewCommand():base(){}
		
		
		public override void Execute()
		{
			stateManager.listViewEnabled = !stateManager.listViewEnabled;
			if (stateManager.listViewEnabled) {
				dispatcher.Dispatch(StateEvent.SHOW_KASTLIST_VIEW);
			} else {
				dispatcher.Dispatch(StateEvent.HIDE_KASTLIST_VIEW);
			}
		}
	}
}
