/*
 * Six string properties for states and modes and five bool flags, all of which can be both read
 * and set by any holder.
 */
namespace kastconfigurator
{
	public interface IStateManager
	{
		string currentState { get; set; }
		string currentAppState { get; set; }
		string currentRegionState { get; set; }
		string currentMode { get; set; }
		string kiesBasiskastMode { get; set; }
		string currentBestelMode { get; set; }

		bool listViewEnabled { get; set; }
		bool kast3DViewEnabled { get; set; }
		bool deurenEnabled { get; set; }
		bool matenEnabled { get; set; }
		bool lightEnabled { get; set; }
	}
}
