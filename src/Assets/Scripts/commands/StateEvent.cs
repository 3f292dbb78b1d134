/*
 * Event name constants for switching between kieskast, edit and bestel modes and for showing or
 * hiding the kast list and 3D view.
 */
namespace kastconfigurator
{
	public class StateEvent
	{
		public const string GOTO_KIESKAST_MODE		= "GOTO_KIESKAST_MODE";
		
		public const string GOTO_EDIT_MODE			= "GOTO_EDIT_MODE";
		
		public const string GOTO_BESTEL_MODE		= "GOTO_BESTEL_MODE";
		
		public const string SHOW_KASTLIST_VIEW 	= "SHOW_KASTLIST_VIEW";
		public const string HIDE_KASTLIST_VIEW 	= "HIDE_KASTLIST_VIEW";
		
		public const string SHOW_3D_VIEW 			= "SHOW_3D_VIEW";
		public const string HIDE_3D_VIEW 			= "HIDE_3D_VIEW";
	}
}
