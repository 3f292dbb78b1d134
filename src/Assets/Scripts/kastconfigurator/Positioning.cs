/*
 * Single-letter direction codes: L, R, U and D.
 */
namespace kastconfigurator
{
	public class Positioning
	{
		public const string LINKS = "L";
		public const string RECHTS = "R";
		public const string OMHOOG = "U";
		public const string OMLAAG = "D";
	}
}
