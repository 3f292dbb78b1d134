/*
 * Declares the parts model: every part keyed by string, one selected part, and lookups by id or by
 * properties, the second property lookup taking optional, nullable criteria.
 */
using System.Collections.Generic;

namespace kastconfigurator
{
	public interface IPartsManager
	{
		Dictionary<string, IPartVO> allParts { get; }
		IPartVO selectedPart { get; set; }

		IPartVO getPartById(string id);
		IPartVO getPartByProperties(string _vo, string _type, int _famHeight, int _famWidth, string _uitvoering);
		IPartVO getPartByProperties2(string _vo = null, string _type = null, int? _famHeight = null, int? _famWidth = null, string _uitvoering = null);
	}
}
