/*
 * Builds a static lookup from cabinet-section type to a table that maps part type to integer
 * arrays. It covers four section types, and each one gets a LEGPLANK, a ROEDE and a SCHARNIER
 * entry.
 */
using System.Collections.Generic;

namespace kastconfigurator
{
	public class BasicPartsSets
	{
		/// <summary>
		/// Public and mutable. The outer key is a PartTypes section constant and the inner key is a
		/// PartTypes part constant; looking up a missing key through the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		public static Dictionary<string, Dictionary<string, int[]>> basicParts;

		static BasicPartsSets() {
			basicParts = new Dictionary<string, Dictionary<string, int[]>> ();

			basicParts.Add (PartTypes.KASTDEEL_200, new Dictionary<string, int[]> () {
				{PartTypes.LEGPLANK, new int[]{49}},
				{PartTypes.ROEDE, new int[]{46,47}},
				{PartTypes.SCHARNIER, new int[]{2,3, 18,19, 39,40, 55,56}}
			});

			basicParts.Add (PartTypes.KASTDEEL_230, new Dictionary<string, int[]> () {
				{PartTypes.LEGPLANK, new int[]{58}},
				{PartTypes.ROEDE, new int[]{55,56}},
				{PartTypes.SCHARNIER, new int[]{2,3, 21,22, 45,46, 65,66}}
			});

			basicParts.Add (PartTypes.HOEKKAST_200, new Dictionary<string, int[]> () {
				{PartTypes.LEGPLANK, new int[]{44}},
				{PartTypes.ROEDE, new int[]{41,42}},
				{PartTypes.SCHARNIER, new int[]{2,3, 18,19, 39,40, 55,56}}
			});
			// The SCHARNIER arrays are identical for the 200 section and the 200 corner, and
			// likewise for the 230 pair; only the 230 corner has two LEGPLANK values.
			basicParts.Add (PartTypes.HOEKKAST_230, new Dictionary<string, int[]> () {
				{PartTypes.LEGPLANK, new int[]{30,50}},
				{PartTypes.ROEDE, new int[]{27,28, 47,48}},
				{PartTypes.SCHARNIER, new int[]{2,3, 21,22, 45,46, 65,66}}
			});

		}
	}
}
