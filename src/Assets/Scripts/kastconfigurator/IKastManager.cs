/*
 * Holds a current TotaalVO and a read-only dictionary of TotaalVO keyed by string, and offers
 * methods that take a KastDeelVO and return one.
 */
using System.Collections.Generic;

namespace kastconfigurator
{
	public interface IKastManager
	{
		TotaalVO totaalConfig { get; set; }
		Dictionary<string, TotaalVO> basisConfigs { get; }

		TotaalVO getBasisConfig(string id);

		KastDeelVO switchOmbouwAanbouw(KastDeelVO _inputKastdeel);
		KastDeelVO VerbreedKastdeel(KastDeelVO _inputKastdeel, int _verbreding);
		KastDeelVO VersmalKastdeel(KastDeelVO _inputKastdeel, int _versmalling);
		KastDeelVO UpdateBasicParts(KastDeelVO _kastdeel, bool remove = false);
		/// <summary>
		/// The two index arrays are passed together with no shown rule on their lengths.
		/// </summary>
		void UpdateParts(int[] kastIndexen, int[] kastdeelIndexen);
		/// <summary>
		/// The KastDeurVO argument is optional and defaults to null.
		/// </summary>
		float HoekkastDepthFront(KastDeurVO _kastDeur = null);
	}
}
