/*
 * Static lookup tables that map part keys to other names: one gives thumbnail names, one gives
 * material names, and one starts empty. Many keys share a value, so the tables are many-to-one and
 * cannot be inverted; for example all six HoekKast keys, 200 and 230 alike, give hoekkast_230. As
 * static fields built with collection initializers, the tables are created once, when the class is
 * first touched, and every caller shares them for the rest of the run.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher;


namespace kastconfigurator
{
public class Filenames
{
	/// <summary>
	/// Maps part and layout keys to a thumbnail name. Keys are compared ordinally and
	/// case-sensitively, so a lookup must match the spelling here exactly, and indexing with an
	/// unlisted key throws KeyNotFoundException. Values do not follow from keys by any rule:
	/// basiskast_open_100x50_basis gives basiskast_100x50, basiskast_zweef_150_basis_leeg gives
	/// basiskast_75x75, and the 8leg and 16leg entries map to themselves. A key repeated in this
	/// initializer makes Add throw during type initialisation, and after that every access to
	/// Filenames fails.
	/// </summary>
	public static Dictionary<string, string>	thumbnails = new Dictionary<string, string> ()
	{
		{"Ombouw_200_50","basiskast_50"},
		{"Ombouw_200_75","basiskast_75"},
		{"Ombouw_200_100","basiskast_100"},
		{"stock_kast_ombouw_50","basiskast_50"},
		{"stock_kast_ombouw_75","basiskast_75"},
		{"stock_kast_ombouw_100","basiskast_100"},
		{"HoekKast_200","hoekkast_230"},
		{"HoekKast_200L","hoekkast_230"},
		{"HoekKast_200R","hoekkast_230"},
		{"HoekKast_230","hoekkast_230"},
		{"HoekKast_230L","hoekkast_230"},
		{"HoekKast_230R","hoekkast_230"},
		{"stock_draaideur_basis_wit_50","wit"},
		{"stock_zweefdeur_basis_wit_75","wit"},
		{"stock_zweefdeur_basis_wit_100","wit"},
		
		{"stock_draaideur_basis_eiken_50","eiken"},
		{"stock_zweefdeur_eiken_75","eiken"},
		{"stock_zweefdeur_eiken_100","eiken"},
		
		{"stock_draaideur_basis_grijseiken_50","grijseiken"},
		{"stock_zweefdeur_grijseiken_75","grijseiken"},
		{"stock_zweefdeur_grijseiken_100","grijseiken"},
		
		{"stock_draaideur_basis_hooglans_50","hoogglans_wit"},
		{"stock_zweefdeur_hoogglans_75","hoogglans_wit"},		
		{"stock_zweefdeur_hoogglans_100","hoogglans_wit"},
		
		{"stock_draaideur_spiegel_50","spiegel"},
		{"stock_zweefdeur_spiegel_75","spiegel"},
		{"stock_zweefdeur_spiegel_100","spiegel"},
		
		{"stock_draaideur_paneel_wit_50","paneel"},
		
		{"stock_draaideur_kader_50", "kader"},
		
		{"verlichting_led_50","led_verlichting"},
		{"verlichting_led_75","led_verlichting"},
		{"verlichting_led_100","led_verlichting"},


		/*
		 * Kast draai *
		 */
		{"basiskast_draai_50_basis", "basiskast_50"},
		{"basiskast_draai_100_basis","basiskast_100"},
		{"basiskast_draai_50x50_basis","basiskast_50x50"},
		{"basiskast_draai_100x50_basis","basiskast_100x50"},
		{"basiskast_draai_50x50x50_basis","basiskast_50x50x50"},
		{"basiskast_draai_100x100_basis","basiskast_100x100"},
		{"basiskast_draai_50x100x50_basis","basiskast_50x100x50"},
		{"basiskast_draai_50x50x50x50_basis","basiskast_50x50x50x50"},
		{"basiskast_draai_100x100x50_basis","basiskast_100x100x50"},
		{"basiskast_draai_100x100x100_basis","basiskast_100x100x100"},
		{"basiskast_draai_100x100x100x50_basis","basiskast_100x100x100x50"},
		{"basiskast_draai_100x100x100x100_basis","basiskast_100x100x100x100"},
		{"basiskast_draai_100_hoekr_50_basis","basiskast_100_hoekr_50"},
		{"basiskast_draai_100_hoekr_50_50__basis","basiskast_draai_100_hoekr_50_50"},
		{"basiskast_draai_100_hl_50_100_hr_100_basis","basiskast_draai_100_hl_50_100_hr_100"},			
		/*
		 * Kast Zweef
		 */
		{"basiskast_zweef_150_basis_leeg","basiskast_75x75"	 },
		{"basiskast_zweef_100x50_basis","basiskast_100x50"},
		{"basiskast_zweef_200_basis_leeg","basiskast_100x100"	 },
		{"basiskast_zweef_100x50x50_basis","basiskast_100x50x50"},
		{"basiskast_zweef_50x50x50x50_basis","basiskast_50x50x50x50"},
		{"basiskast_zweef_150x150_basis_leeg","basiskast_75x75x75x75"},
		{"basiskast_zweef_200x200_basis_leeg","basiskast_100x100x100x100"},

		/*
		 * Kast open
		 */
		{"basiskast_open_50_basis","basiskast_50"},
		{"basiskast_open_75_basis","basiskast_75"},
		{"basiskast_open_100_hoekr_50_basis","basiskast_100_hoekr_50"},
		{"basiskast_open_100_basis","basiskast_100"},
		{"basiskast_open_50x50_basis","basiskast_50x50"},
		{"basiskast_open_100x50_basis","basiskast_100x50"},
		{"basiskast_open_75x75_basis","basiskast_75x75"},
		{"basiskast_open_50x50x50_basis","basiskast_50x50x50"},
		{"basiskast_open_100x100_basis","basiskast_100x100"},
		{"basiskast_open_50x100x50_basis","basiskast_50x100x50"},
		{"basiskast_open_100x50x50_basis","basiskast_100x50x50"},
		{"basiskast_open_50x50x50x50_basis","basiskast_50x50x50x50"},
		{"basiskast_open_75x75x75_basis","basiskast_75x75x75"},
		{"basiskast_open_100x100x50_basis","basiskast_100x100x50"},
		{"basiskast_open_75x100x75_basis","basiskast_75x100x75"},
		{"basiskast_open_100x75x100_basis","basiskast_100x75x100"},
		{"basiskast_open_100x100x100_basis","basiskast_100x100x100"},
		{"basiskast_open_100x100x100x50_basis","basiskast_100x100x100x50"},
		{"basiskast_open_100x100x100x100_basis","basiskast_100x100x100x100"},
		{"basiskast_open_50x75x100x75x50_basis","basiskast_50x75x100x75x50"},
		{"basiskast_open_50x50_8leg","basiskast_open_50x50_8leg"},
		{"basiskast_open_100x50_8leg","basiskast_open_100x50_8leg"},
		{"basiskast_open_50x100x100x50_16leg","basiskast_open_50x100x100x50_16leg"},

		
		
	};
	/// <summary>
	/// Starts empty and is public and mutable, so anything it holds must be added at run time.
	/// Because the field is static, an entry one caller adds is seen by all of them, and adding a
	/// key that is already present throws ArgumentException.
	/// </summary>
	public static Dictionary<string, string>	prefabs = new Dictionary<string, string>();

	/// <summary>
	/// Maps door keys to material names, each written as a prefix and a finish joined by " - ".
	/// Matching draaideur 50 and 200 variants, and matching zweefdeur 75 and 100 variants, give the
	/// same material. A value need not echo its key: stock_draaideur_basis_grijseiken_50 gives
	/// draaideur - wintereiken. The stock door keys also appear in thumbnails, so
	/// stock_zweefdeur_eiken_75 yields the thumbnail eiken there and the material zweefdeur - eiken
	/// here. The #region lines inside the initializer are preprocessor markers only.
	/// </summary>
	public static Dictionary<string, string>	materialen_main	= new Dictionary<string, string> ()
	{
		#region DRAAIKAST
		/*
		 * Basis kast Draai
		 */
		
		/*
		 *  Deur basis 50
		 * */
		{"stock_draaideur_leeg","" },
		{"stock_draaideur_basis_wit_50", "basis - wit" },
		{"stock_draaideur_basis_eiken_50", "draaideur - eiken" },
		{"stock_draaideur_basis_grijseiken_50", "draaideur - wintereiken" },
		{"stock_draaideur_basis_hooglans_50", "basis - hoogglans" },
		{"stock_draaideur_kader_50", "draaideur - kader_frame" },
		{"stock_draaideur_paneel_wit_50", "draaideur - paneel" },
		{"stock_draaideur_spiegel_50", "basis - spiegel" },

		/*
		 * Deur basis 100
		 */
		{"draaideur_200_leeg","" },
		{"draaideur_200_basis_wit", "basis - wit" },
		{"draaideur_200_basis_eiken", "draaideur - eiken" },
		{"draaideur_200_basis_grijseiken", "draaideur - wintereiken" },
		{"draaideur_200_basis_hoogglans", "basis - hoogglans" },
		{"draaideur_200_kader", "draaideur - kader_frame" },
		{"draaideur_200_paneel", "draaideur - paneel" },
		{"draaideur_200_spiegel", "basis - spiegel" },
		#endregion DRAAIKAST
		#region ZWEEFKAST	

		/*
		 *   Deur basis 75, hoogte 200
		 * */

		{"stock_zweefdeur_basis_wit_75", "zweefdeur - wit" },
		{"stock_zweefdeur_eiken_75", "zweefdeur - eiken" },
		{"stock_zweefdeur_grijseiken_75", "zweefdeur - wintereiken" },
		{"stock_zweefdeur_hoogglans_75", "zweefdeur - hoogglans" },
		{"stock_zweefdeur_spiegel_75", "zweefdeur - spiegel" },

		/*
		 *   Deur basis 100, hoogte 200
		 * */
		{"stock_zweefdeur_basis_wit_100", "zweefdeur - wit" }, 
		{"stock_zweefdeur_eiken_100", "zweefdeur - eiken" }, 
		{"stock_zweefdeur_grijseiken_100", "zweefdeur - wintereiken" }, 
		{"stock_zweefdeur_hoogglans_100", "zweefdeur - hoogglans" }, 
		{"stock_zweefdeur_spiegel_100", "zweefdeur - spiegel" }, 

		{"zweefdeur_200_basis_75", "zweefdeur - wit" },
		{"zweefdeur_200_eiken_75", "zweefdeur - eiken" },
		{"zweefdeur_200_grijseiken_75", "zweefdeur - wintereiken" },
		{"zweefdeur_200_hoogglans_75", "zweefdeur - hoogglans" },
		{"zweefdeur_200_spiegel_75", "zweefdeur - spiegel" },

		{"zweefdeur_200_basis_100", "zweefdeur - wit" },
		{"zweefdeur_200_eiken_100", "zweefdeur - eiken" },
		{"zweefdeur_200_grijseiken_100", "zweefdeur - wintereiken" },
		{"zweefdeur_200_hoogglans_100", "zweefdeur - hoogglans" },
		{"zweefdeur_200_spiegel_100", "zweefdeur - spiegel" },
		#endregion ZWEEFKAST
	}; 
	
}
}
