using UnityEngine;

namespace kastconfigurator
{
	/// <summary>A ruler (meetlint): shows its measure in mm on the TextMesh of a child, in label_color.</summary>
	public class meet_component : MonoBehaviour
	{
		public int measure;
		public bool lint_selection_mode;
		public bool enable_start_guide;
		public bool enable_end_guide;
		public Color label_color;

		void Update()
		{
			TextMesh textMesh = GetComponentInChildren<TextMesh>();
			if (textMesh != null)
			{
				textMesh.text = measure + " mm";
				textMesh.color = label_color;
			}
		}
	}
}
