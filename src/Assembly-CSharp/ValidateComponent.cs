using UnityEngine;

namespace kastconfigurator
{
	/// <summary>
	/// Shows a check: selected 0 nothing, 1 ok, 2 error (on a SpriteRenderer and a TextMesh of its
	/// object or children, when there are).
	/// </summary>
	public class ValidateComponent : MonoBehaviour
	{
		public int selected = 0;

		void Update()
		{
			SpriteRenderer sprite = GetComponentInChildren<SpriteRenderer>();
			if (sprite != null)
			{
				sprite.enabled = selected != 0;
				sprite.color = (selected == 2) ? Color.red : Color.green;
			}

			TextMesh textMesh = GetComponentInChildren<TextMesh>();
			if (textMesh != null)
			{
				textMesh.text = (selected == 1) ? "OK" : (selected == 2) ? "X" : "";
			}
		}
	}
}
