/*
 * Holds one edit: target kast and kastdeel indices, a vertical position, and action, positioning
 * and replacement strings; ToString leaves out positioning and replacement.
 */
using UnityEngine;

namespace kastconfigurator
{
	public class EditVO
	{
		public EditVO()
		{} 

		public int kastIndex { get; set; }
		public int kastdeelIndex{ get; set; }
		public int yPosition{ get; set; }
		public string action{ get; set; }
		public string positioning{ get; set; }
		public string replacement{ get; set; }

		public override string ToString()
		{
			return "EditVO :: kast: " + kastIndex + " ; kastdeel: " + kastdeelIndex + " ; postion: " + yPosition.ToString() + " ; action: " + action;
		}

	}
}
