/*
 * Holds the configurator's current state, modes and view toggles as plain settable properties,
 * together with the string constants those properties take. The constructor sets the defaults.
 * Nothing here restricts a property to the listed constants or validates transitions; other code
 * reads and writes the properties directly.
 */
using strange.extensions.mediation.impl;

namespace kastconfigurator
{

	public class StateManager : IStateManager
	{

		/// <summary>
		/// currentState, currentMode, kiesBasiskastMode, deurenEditMode and currentBestelMode take
		/// values from the constants below. currentAppState is not set by the constructor and stays
		/// null until something assigns it.
		/// </summary>
		public string currentState {get;set;}
		public string currentAppState {get;set;}
		public string currentRegionState {get;set;}
		public string currentMode {get;set;}
		public string kiesBasiskastMode {get;set;}
		public string deurenEditMode {get;set;}
		public string currentBestelMode {get;set;}

		public bool listViewEnabled {get;set;}
		public bool kast3DViewEnabled {get;set;}
		public bool deurenEnabled{get;set;}
		public bool matenEnabled{get;set;}
		public bool lightEnabled{get;set;}

		public const string REGION_NL_STATE = "nl";
		public const string REGION_BE_STATE = "be";

		public const string APPLICATION_START_STATE = "APPLICATION_START_STATE";
		public const string APPLICATION_STAP1_STATE = "APPLICATION_STAP1_STATE";
		public const string APPLICATION_STAP2_STATE = "APPLICATION_STAP2_STATE";
		public const string APPLICATION_STAP3_STATE = "APPLICATION_STAP3_STATE";

		public const string EDIT_KAST_PARTS_STATE = "EDIT_KAST_PARTS_STATE";
		public const string EDIT_KAST_DEUREN_STATE = "EDIT_KAST_DEUREN_STATE";

		public const string KIES_ZWEEFDEUR_MODE = "KIES_ZWEEFDEUR_MODE";
		public const string KIES_DRAAIDEUR_MODE = "KIES_DRAAIDEUR_MODE";
		public const string KIES_GEENDEUR_MODE = "KIES_GEENDEUR_MODE";

		public const string EDIT_KAST_MODE = "EDIT_KAST_MODE";
		public const string EDIT_KASTDEEL_MODE = "EDIT_KASTDEEL_MODE";
		public const string EDIT_PLACEPARTS_MODE = "EDIT_PLACEPARTS_MODE";
		public const string EDIT_PARTS_MODE = "EDIT_PARTS_MODE";
		public const string EDIT_VERLICHTING_MODE = "EDIT_VERLICHTING_MODE";
		public const string EDIT_DEUREN_MODE = "EDIT_DEUREN_MODE";
		public const string EDIT_DEURGREPEN_MODE = "EDIT_DEURGREPEN_MODE";
		public const string EDIT_DEURSLUITING_MODE = "EDIT_DEURSLUITING_MODE";

		public const string BESTEL_PRINT_MODE = "BESTEL_PRINT_MODE";
		public const string BESTEL_EMAIL_MODE = "BESTEL_EMAIL_MODE";

		/// <summary>
		/// Filled in by the injector after construction, so it is still null while the constructor
		/// runs.
		/// </summary>
		[Inject]
		public IPartsManager partsManager {get; set;}

		/// <summary>
		/// Starts in the KIES_DRAAIDEUR and EDIT_KASTDEEL modes with BESTEL_EMAIL_MODE and the nl
		/// region. Of the view toggles, only lightEnabled starts true.
		/// </summary>
		public StateManager (){
			currentState = EDIT_KAST_PARTS_STATE;
			currentRegionState = REGION_NL_STATE;
			kiesBasiskastMode = KIES_DRAAIDEUR_MODE;
			deurenEditMode = EDIT_DEUREN_MODE;
			currentMode = EDIT_KASTDEEL_MODE;
			currentBestelMode = BESTEL_EMAIL_MODE;

			listViewEnabled = false;
			kast3DViewEnabled = false;
			deurenEnabled = false;
			matenEnabled = false;

			lightEnabled = true;

		}

	}
}
