/*
 * Event name constants for model updates. UPDATE_ names are dispatched to ask for recalculation,
 * and KAST_MODEL_UPDATED and MATEN_UPDATED are dispatched when a change is done. The rest signal
 * selection, language, state, mode, door, camera and price changes.
 */
namespace kastconfigurator
{
	public class UpdateEvent
	{
		public const string UPDATE_KAST_MODEL	= "UPDATE_KAST_MODEL";
		public const string UPDATE_MATEN		= "UPDATE_MATEN";
		public const string UPDATE_CONFIG_POSITION = "UPDATE_CONFIG_POSITION";

		
		public const string KAST_MODEL_UPDATED 	= "KAST_MODEL_UPDATED";
		public const string MATEN_UPDATED 	= "MATEN_UPDATED";
		
		public const string SELECTION_UPDATE 	= "SELECTION_UPDATE";
		
		public const string SELECTABLES_UPDATE = "SELECTABLES_UPDATE";
		
		public const string LANGUAGE_UPDATE 	= "LANGUAGE_UPDATE";
		
		public const string APP_STATE_CHANGE	= "APP_STATE_CHANGE";
		
		public const string EDIT_STATE_CHANGE	= "EDIT_STATE_CHANGE";
		
		public const string EDIT_MODE_CHANGE	= "EDIT_MODE_CHANGE";
		
		public const string TOGGLE_DEUR_UPDATE	= "TOGGLE_DEUR_UPDATE";
		
		public const string CAMERA_ROTATION		= "CAMERA_ROTATION";

		public const string SET_PRICE_COMMAND = "SET_PRICE_COMMAND";
		
	}
}
