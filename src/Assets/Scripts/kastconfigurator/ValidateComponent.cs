using UnityEngine;

namespace kastconfigurator
{
	/// <summary>
	/// Shows a check: selected 0 nothing, 1 ok, 2 error (on a TextMesh of its object or children, when
	/// there is one).
	/// </summary>
	public class ValidateComponent : MonoBehaviour
	{
		public int selected = 0;

		void Update()
		{
			// Looked up every frame, so a TextMesh added later is also used.
			TextMesh textMesh = GetComponentInChildren<TextMesh>();
			if (textMesh != null)
			{
				// Any value other than 1 or 2, not only 0, clears the text.
				textMesh.text = (selected == 1) ? "OK" : (selected == 2) ? "X" : "";
			}
		}
	}
}
