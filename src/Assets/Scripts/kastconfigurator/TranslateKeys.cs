/*
 * Keys for looking up translated UI text, grouped by tab under comment headers.
 */
namespace kastconfigurator
{
	public class TranslateKeys
	{
		//TAB BUTTONS
		public const string BUTTON_START = "butStart";
		public const string BUTTON_STAP1 = "butStap1";
		public const string BUTTON_STAP2 = "butStap2";
		public const string BUTTON_STAP3 = "butStap3"; 

		public const string BUTTON_EMAIL = "butEmail";
		public const string BUTTON_PRINT = "butPrint";

		//TAB 1
		public const string TAB1_OPENKAST = "kastOpen";
		public const string TAB2_ZWEEFDEUREN = "kastZweef";
		public const string TAB3_DRAAIDEUREN = "kastDraai";


		//DOORSCHUIFDEUREN
		public const string TAB1_PANELEN = "tabUitvoeringen";
		public const string TAB2_GREPEN = "tabGrepen";
		public const string TAB3_SLUITINGEN = "tabSluitingen";

		//OPEN KAST
		public const string TAB1_KASTDELEN = "tabKastdelen";
		public const string TAB2_ACCESSOIRES = "tabAccessoires";
		public const string TAB3_VERLICHTING = "tabVerlichting";

		//TAB 3
		public const string TAB1_EMAILEN = "tabEmailen";
		public const string TAB2_PRINTEN = "tabPrinten";

		//EMAIL
		public const string TXT_EMAIL_HINT = "emailHint";
		public const string TXT_EMAIL_INVALID = "emailInvalidError";
		public const string TXT_EMAIL_FAILED = "emailFailedError";
	}
}
