/*
 * Maps readable constant names to the exact part identifiers for cabinet bodies, accessories,
 * handles, hinges, mirrors, doors, closing mechanisms, fittings and lighting. The values follow no
 * single scheme: some start with stock_, some are capitalised, and the 200 entries drop the stock_
 * prefix. A value must therefore be copied as written and never rebuilt from its parts. Ordinary
 * C# string equality is case-sensitive, so casing matters wherever these values are compared, and
 * the class holds only constants.
 */
namespace kastconfigurator
{
	public class PartNames
	{		
		//BASISKASTEN//
		public const string OMBOUW_50 = "stock_kast_ombouw_50";
		public const string OMBOUW_75 = "stock_kast_ombouw_75";
		public const string OMBOUW_100 = "stock_kast_ombouw_100";

		public const string OMBOUW_200_50 = "Ombouw_200_50";
		public const string OMBOUW_200_75 = "Ombouw_200_75";
		public const string OMBOUW_200_100 = "Ombouw_200_100";

		public const string AANBOUW_50 = "stock_kast_aanbouw_50";
		public const string AANBOUW_75 = "stock_kast_aanbouw_75";
		public const string AANBOUW_100 = "stock_kast_aanbouw_100";

		public const string AANBOUW_200_50 = "Aanbouw_200_50";
		public const string AANBOUW_200_75 = "Aanbouw_200_75";
		public const string AANBOUW_200_100 = "Aanbouw_200_100";

		/// <summary>
		/// Six corner identifiers: a plain pair and L/R-suffixed pairs, each in 200 and 230. The
		/// suffix is the only difference between related values.
		/// </summary>
		public const string HOEKKAST_200 = "HoekKast_200";
		public const string HOEKKAST_230 = "HoekKast_230";

		public const string HOEKKAST_200L = "HoekKast_200L";
		public const string HOEKKAST_230L = "HoekKast_230L";

		public const string HOEKKAST_200R = "HoekKast_200R";
		public const string HOEKKAST_230R = "HoekKast_230R";

		//ACCESSOIRES//
		public const string LADENBLOK_50 = "LadeBlok_50";
		public const string LADENBLOK_75 = "LadeBlok_75";
		public const string LADENBLOK_100 = "LadeBlok_100";
		public const string LEGPLANK_50 = "stock_legplank_50";
		public const string LEGPLANK_75 = "stock_legplank_75";
		public const string LEGPLANK_100 = "stock_legplank_100";
		public const string LEGPLANK_HOEK = "Legplank_Hoekkast";
		public const string MAND_85_50 = "stock_mand_85_50";
		public const string MAND_180_50 = "stock_mand_180_50";
		public const string MAND_180_100 = "stock_mand_180_100";
		public const string MAND_SCHOENEN_50 = "schoenenmand_50";

		/// <summary>
		/// Three ROEDE sizes, the same 50/75/100 set used by OMBOUW, LEGPLANK and
		/// INTERIEURVERLICHTING.
		/// </summary>
		public const string ROEDE_50 = "stock_roede_50";
		public const string ROEDE_75 = "stock_roede_75";
		public const string ROEDE_100 = "stock_roede_100";

		//GREPEN//
		public const string GREEP1_BASIS = "Greep_1";
		public const string GREEP2_SPIEGEL = "Greep_2";
		public const string GREEP3_KEUZE = "Greep_3";
		public const string GREEP4_KEUZE = "Greep_4";
		public const string GREEP5_KEUZE = "Greep_5";

		//SCHARNIEREN//
		public const string SCHARNIEREN = "Scharnieren";

		//SPIEGELS//
		public const string SPIEGEL_115 = "stock_spiegel_115";
		public const string SPIEGEL_115L = "stock_spiegel_115L";
		public const string SPIEGEL_115R = "stock_spiegel_115R";

		//DEUREN//
		public const string DRAAIDEUR_GEEN = "stock_draaideur_leeg";
		public const string DRAAIDEUR_WIT = "stock_draaideur_basis_wit_50";
		public const string DRAAIDEUR_EIKEN = "stock_draaideur_basis_eiken_50";
		public const string DRAAIDEUR_GRIJSEIKEN = "stock_draaideur_basis_grijseiken_50";
		/// <summary>
		/// This value is spelled hooglans with one g, while DRAAIDEUR_HOOGGLANS_200 and the
		/// zweefdeur values use hoogglans, so match the exact text.
		/// </summary>
		public const string DRAAIDEUR_HOOGGLANS = "stock_draaideur_basis_hooglans_50";
		/// <summary>
		/// The KADER and PANEEL values have no basis_ segment, and of the two only the stock PANEEL
		/// value includes a colour.
		/// </summary>
		public const string DRAAIDEUR_KADER = "stock_draaideur_kader_50";
		public const string DRAAIDEUR_PANEEL = "stock_draaideur_paneel_wit_50";
		public const string DRAAIDEUR_SPIEGEL = "stock_draaideur_spiegel_50";

		public const string DRAAIDEUR_GEEN_200 = "draaideur_200_leeg";
		public const string DRAAIDEUR_WIT_200 = "draaideur_200_basis_wit";
		public const string DRAAIDEUR_EIKEN_200 = "draaideur_200_basis_eiken";
		public const string DRAAIDEUR_GRIJSEIKEN_200 = "draaideur_200_basis_grijseiken";
		public const string DRAAIDEUR_HOOGGLANS_200 = "draaideur_200_basis_hoogglans";
		public const string DRAAIDEUR_KADER_200 = "draaideur_200_kader";
		public const string DRAAIDEUR_PANEEL_200 = "draaideur_200_paneel";
		public const string DRAAIDEUR_SPIEGEL_200 = "draaideur_200_spiegel";

		/// <summary>
		/// Ten plain ZWEEFDEUR identifiers covering five finishes in 75 and 100; only the BASIS
		/// values include wit.
		/// </summary>
		public const string ZWEEFDEUR_BASIS_75 = "stock_zweefdeur_basis_wit_75";
		public const string ZWEEFDEUR_BASIS_100 = "stock_zweefdeur_basis_wit_100";
		public const string ZWEEFDEUR_EIKEN_75 = "stock_zweefdeur_eiken_75";
		public const string ZWEEFDEUR_EIKEN_100 = "stock_zweefdeur_eiken_100";
		public const string ZWEEFDEUR_GRIJSEIKEN_75 = "stock_zweefdeur_grijseiken_75";
		public const string ZWEEFDEUR_GRIJSEIKEN_100 = "stock_zweefdeur_grijseiken_100";
		public const string ZWEEFDEUR_HOOGGLANS_75 = "stock_zweefdeur_hoogglans_75";
		public const string ZWEEFDEUR_HOOGGLANS_100 = "stock_zweefdeur_hoogglans_100";
		public const string ZWEEFDEUR_SPIEGEL_75 = "stock_zweefdeur_spiegel_75";
		public const string ZWEEFDEUR_SPIEGEL_100 = "stock_zweefdeur_spiegel_100";

		/// <summary>
		/// Each of the ten plain ZWEEFDEUR values reappears here with an L suffix and an R suffix,
		/// giving twenty more.
		/// </summary>
		public const string ZWEEFDEUR_BASIS_75L = "stock_zweefdeur_basis_wit_75L";
		public const string ZWEEFDEUR_BASIS_75R = "stock_zweefdeur_basis_wit_75R";
		public const string ZWEEFDEUR_BASIS_100L = "stock_zweefdeur_basis_wit_100L";
		public const string ZWEEFDEUR_BASIS_100R = "stock_zweefdeur_basis_wit_100R";
		public const string ZWEEFDEUR_EIKEN_75L = "stock_zweefdeur_eiken_75L";
		public const string ZWEEFDEUR_EIKEN_75R = "stock_zweefdeur_eiken_75R";
		public const string ZWEEFDEUR_EIKEN_100L = "stock_zweefdeur_eiken_100L";
		public const string ZWEEFDEUR_EIKEN_100R = "stock_zweefdeur_eiken_100R";
		public const string ZWEEFDEUR_GRIJSEIKEN_75L = "stock_zweefdeur_grijseiken_75L";
		public const string ZWEEFDEUR_GRIJSEIKEN_75R = "stock_zweefdeur_grijseiken_75R";
		public const string ZWEEFDEUR_GRIJSEIKEN_100L = "stock_zweefdeur_grijseiken_100L";
		public const string ZWEEFDEUR_GRIJSEIKEN_100R = "stock_zweefdeur_grijseiken_100R";
		public const string ZWEEFDEUR_HOOGGLANS_75L = "stock_zweefdeur_hoogglans_75L";
		public const string ZWEEFDEUR_HOOGGLANS_75R = "stock_zweefdeur_hoogglans_75R";
		public const string ZWEEFDEUR_HOOGGLANS_100L = "stock_zweefdeur_hoogglans_100L";
		public const string ZWEEFDEUR_HOOGGLANS_100R = "stock_zweefdeur_hoogglans_100R";
		public const string ZWEEFDEUR_SPIEGEL_75L = "stock_zweefdeur_spiegel_75L";
		public const string ZWEEFDEUR_SPIEGEL_75R = "stock_zweefdeur_spiegel_75R";
		public const string ZWEEFDEUR_SPIEGEL_100L = "stock_zweefdeur_spiegel_100L";
		public const string ZWEEFDEUR_SPIEGEL_100R = "stock_zweefdeur_spiegel_100R";

		//200 NEW
		public const string ZWEEFDEUR_200_BASIS_75 = "zweefdeur_200_basis_75";
		public const string ZWEEFDEUR_200_BASIS_100 = "zweefdeur_200_basis_100";
		public const string ZWEEFDEUR_200_EIKEN_75 = "zweefdeur_200_eiken_75";
		public const string ZWEEFDEUR_200_EIKEN_100 = "zweefdeur_200_eiken_100";
		public const string ZWEEFDEUR_200_GRIJSEIKEN_75 = "zweefdeur_200_grijseiken_75";
		public const string ZWEEFDEUR_200_GRIJSEIKEN_100 = "zweefdeur_200_grijseiken_100";
		public const string ZWEEFDEUR_200_HOOGGLANS_75 = "zweefdeur_200_hoogglans_75";
		public const string ZWEEFDEUR_200_HOOGGLANS_100 = "zweefdeur_200_hoogglans_100";
		public const string ZWEEFDEUR_200_SPIEGEL_75 = "zweefdeur_200_spiegel_75";
		public const string ZWEEFDEUR_200_SPIEGEL_100 = "zweefdeur_200_spiegel_100";

		public const string ZWEEFDEUR_200_BASIS_75L = "zweefdeur_200_basis_75L";
		public const string ZWEEFDEUR_200_BASIS_75R = "zweefdeur_200_basis_75R";
		/// <summary>
		/// These two values include wit, while the 75L/75R and the unsuffixed 200 BASIS values do
		/// not, so they cannot be derived from the others by pattern.
		/// </summary>
		public const string ZWEEFDEUR_200_BASIS_100L = "zweefdeur_200_basis_wit_100L";
		public const string ZWEEFDEUR_200_BASIS_100R = "zweefdeur_200_basis_wit_100R";
		public const string ZWEEFDEUR_200_EIKEN_75L = "zweefdeur_200_eiken_75L";
		public const string ZWEEFDEUR_200_EIKEN_75R = "zweefdeur_200_eiken_75R";
		public const string ZWEEFDEUR_200_EIKEN_100L = "zweefdeur_200_eiken_100L";
		public const string ZWEEFDEUR_200_EIKEN_100R = "zweefdeur_200_eiken_100R";
		public const string ZWEEFDEUR_200_GRIJSEIKEN_75L = "zweefdeur_200_grijseiken_75L";
		public const string ZWEEFDEUR_200_GRIJSEIKEN_75R = "zweefdeur_200_grijseiken_75R";
		public const string ZWEEFDEUR_200_GRIJSEIKEN_100L = "zweefdeur_200_grijseiken_100L";
		public const string ZWEEFDEUR_200_GRIJSEIKEN_100R = "zweefdeur_200_grijseiken_100R";
		public const string ZWEEFDEUR_200_HOOGGLANS_75L = "zweefdeur_200_hoogglans_75L";
		public const string ZWEEFDEUR_200_HOOGGLANS_75R = "zweefdeur_200_hoogglans_75R";
		public const string ZWEEFDEUR_200_HOOGGLANS_100L = "zweefdeur_200_hoogglans_100L";
		public const string ZWEEFDEUR_200_HOOGGLANS_100R = "zweefdeur_200_hoogglans_100R";
		public const string ZWEEFDEUR_200_SPIEGEL_75L = "zweefdeur_200_spiegel_75L";
		public const string ZWEEFDEUR_200_SPIEGEL_75R = "zweefdeur_200_spiegel_75R";
		public const string ZWEEFDEUR_200_SPIEGEL_100L = "zweefdeur_200_spiegel_100L";
		public const string ZWEEFDEUR_200_SPIEGEL_100R = "zweefdeur_200_spiegel_100R";
		//200 NEW

		//SLUITINGEN//
		public const string DRAAIDEUR_SOFT = "softclose2draai";
		public const string DRAAIDEUR_STANDAARD_SLUITING = "geen_draaideur_sluiting";

		public const string ZWEEFDEUR_SOFT = "softclose1zweef";
		public const string ZWEEFDEUR_STANDAARD_SLUITING = "geen_zweefdeur_sluiting";

		//beslag NEW
		public const string ZWEEFDEUR_BESLAG_150 = "zweefdeur_230_beslag_150";
		public const string ZWEEFDEUR_BESLAG_200 = "zweefdeur_230_beslag_200";
		public const string ZWEEFDEUR_200_BESLAG_150 = "zweefdeur_200_beslag_150";
		public const string ZWEEFDEUR_200_BESLAG_200 = "zweefdeur_200_beslag_200";
		//beslag NEW

		//VERLICHTING//
		public const string INTERIEURVERLICHTING_50 = "verlichting_led_50";
		public const string INTERIEURVERLICHTING_75 = "verlichting_led_75";
		public const string INTERIEURVERLICHTING_100 = "verlichting_led_100";
	}
}
