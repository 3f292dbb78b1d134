using UnityEngine;

namespace kastconfigurator
{
	/// <summary>
	/// A translatable text: its label shows on the TextMesh of its object (upper case when capitalize is
	/// set, a written "\n" as a line break when ConvertNewLines is set). NeedsLayout shows it again.
	/// </summary>
	public class TextComponent : MonoBehaviour, ITranslatable
	{
		public bool capitalize = false;
		public bool ConvertNewLines = false;
		public bool NeedsLayout = false;

		private string _label;

		public string label
		{
			get { return _label; }
			set
			{
				_label = value;
				showLabel();
			}
		}

		void Update()
		{
			if (NeedsLayout)
			{
				// The flag is cleared before showing, so one request redraws the text once.
				NeedsLayout = false;
				showLabel();
			}
		}

		private void showLabel()
		{
			TextMesh textMesh = GetComponent<TextMesh>();
			// Without a TextMesh or a label, nothing is shown and the text stays as it was.
			if (textMesh == null || _label == null)
			{
				return;
			}
			string text = ConvertNewLines ? _label.Replace("\\n", "\n") : _label;
			textMesh.text = capitalize ? text.ToUpper() : text;
		}
	}
}
