/*
 * String flags for the left/right side and for automatic fitting behaviour, plus flags under a
 * comment about hiding items from the menu during fitting.
 */
namespace kastconfigurator
{
	public class LogicTypes
	{
		public const string LEFT = "links";
		public const string RIGHT = "rechts";

		//automatic fitting section
		public const string AUTOFIT = "autoFit";
		public const string AUTOMIRROR = "autoMirror";
		public const string AUTOSHRINK = "autoShrink";
		public const string FITINBIGGER = "fitInBigger";

		//hide from menu during automatic fitting section
		public const string DONOTLIST = "doNotList";
		public const string DONOTSELECT = "doNotSelect";
		public const string VIRTUAL = "virtual";
	}
}
