/*
 * Category names for parts; the value of ACCESSOIRE is KastOnderdeel and the value of DEUR is
 * KastDeur, not the constant names.
 */
namespace kastconfigurator
{
	public class PartCategories
	{
		public const string KAST = "Kast";
		public const string KASTDEEL = "KastDeel";
		public const string ACCESSOIRE = "KastOnderdeel";
		public const string DEUR = "KastDeur";
		public const string GREEP = "Greep";
		public const string VERLICHTING = "Verlichting";
	}
}
