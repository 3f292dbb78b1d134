/*
 * Type tags for parts. KASTDEEL_200/230 and HOEKKAST_200/230 are the outer keys of
 * BasicPartsSets.basicParts, and LEGPLANK, ROEDE and SCHARNIER are its inner keys.
 */
namespace kastconfigurator
{
	public class PartTypes
	{
		public const string AANBOUW = "aanbouw";
		public const string OMBOUW = "ombouw";
		/// <summary>
		/// HOEKKAST here has the value hoek, which is distinct from HOEKKAST_200 and HOEKKAST_230
		/// further down; those two are section-type keys.
		/// </summary>
		public const string HOEKKAST = "hoek";
		public const string HOEKKASTLINKS = "hoeklinks";
		public const string HOEKKASTRECHTS = "hoekrechts";

		public const string KASTDEEL_200 = "KastDeel200";
		public const string KASTDEEL_230 = "KastDeel230";

		public const string HOEKKAST_200 = "KastDeel200hoek";
		public const string HOEKKAST_230 = "KastDeel230hoek";

		public const string GREEP = "greep";
		public const string SLUITING = "sluiting";
		public const string BESLAG = "beslag";
		public const string SPIEGEL = "spiegel";
		public const string MAND85 = "mand_85";
		public const string MAND180 = "mand_180";
		public const string MANDSCHOENEN = "mand_schoenen";
		public const string LADENBLOK = "ladenblok";
		public const string LEGPLANK = "legplank";
		/// <summary>
		/// VERLICHTING, VERLICHTING_IN and VERLICHTING_EX are three separate values, so comparing
		/// against the first does not match the other two.
		/// </summary>
		public const string VERLICHTING = "verlichting";
		public const string VERLICHTING_IN = "verlichting_interieur";
		public const string VERLICHTING_EX = "verlichting_exterieur";
		public const string ROEDE = "roede";

		public const string SCHARNIER = "scharnier";
	}
}
