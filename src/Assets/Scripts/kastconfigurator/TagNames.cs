/*
 * Shared string constants grouped as tag names, so callers use one spelling instead of repeating
 * the literals.
 */
using UnityEngine;

namespace kastconfigurator
{
	public class TagNames
	{
		public const string MAIN_COLOR_OUTSIDE 	= "main_color_outside_1";
		public const string MAIN_COLOR_INSIDE 	= "main_color_inside_1";
		public const string MAIN_BACKPLATE 		= "backplate";
		public const string MAIN_TYPE 			= "main_type1";
	}
}
