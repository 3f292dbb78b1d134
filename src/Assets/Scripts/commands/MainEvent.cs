/*
 * Event name constants for main user actions: toggling deuren, maten, 3D view, lijst and licht,
 * setting language and camera position, going to the STAP1 to STAP3 states, and printing or
 * emailing the bestellijst.
 */
namespace kastconfigurator
{
	public class MainEvent
	{
		public const string TOGGLE_DEUREN 			= "TOGGLE_DEUREN";
		
		public const string TOGGLE_MATEN 			= "TOGGLE_MATEN";	
		
		public const string TOGGLE_3DVIEW 			= "TOGGLE_3DVIEW";
		
		public const string TOGGLE_LIJST 			= "TOGGLE_LIJST";
		
		public const string TOGGLE_LICHT 			= "TOGGLE_LICHT";
		
		public const string SET_LANGUAGE 			= "SET_LANGUAGE";
		
		public const string SET_CAMERA_POSITION 	= "SET_CAMERA_POSITION";
		
		public const string GOTO_STAP1_STATE 		= "GOTO_STAP1_STATE";
		
		public const string GOTO_STAP2_STATE 		= "GOTO_STAP2_STATE";
		
		public const string GOTO_STAP3_STATE 		= "GOTO_STAP3_STATE";
		
		public const string PRINT_BESTELLIJST 		= "PRINT_BESTELLIJST";
		
		public const string EMAIL_BESTELLIJST 		= "EMAIL_BESTELLIJST";
	}
}
