/*
 * Three door-type identifiers; the value of GEENDEUREN uses a different format from the other two.
 */
namespace kastconfigurator
{
	public class DeurTypes
	{
		public const string ZWEEFDEUREN = "zweefdeur";
		public const string DRAAIDEUREN = "draaideur";
		public const string GEENDEUREN = "GEENDEUREN_TYPE";
	}
}
