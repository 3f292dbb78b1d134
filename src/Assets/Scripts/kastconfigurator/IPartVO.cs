/*
 * A read-only set of string, int and float values plus a _3D value; only prijs has a setter, and
 * Clone returns another IPartVO.
 */
namespace kastconfigurator
{
	public interface IPartVO
	{
		string id { get; }
		string key { get; }
		string vo { get; }
		string type { get; }
		string parentCat { get; }
		string uitvoering { get; }
		string logic { get; }
		int famHeight { get; }
		int famWidth { get; }
		string artikelnummer { get; }
		int aantalInSet { get; }
		string naamListView { get; }
		string toelichting { get; }
		float prijs { get; set; }
		_3D _3d { get; }

		IPartVO Clone();
	}
}
