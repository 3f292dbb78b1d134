using UnityEngine;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	/// <summary>A language button: a click dispatches "CLICK" with its name; button_status shows it selected.</summary>
	public class LangButtonComponent : EventView
	{
		public const string CLICK = "CLICK";

		private bool _button_status = false;

		public bool button_status
		{
			get { return _button_status; }
			set
			{
				_button_status = value;
				SpriteRenderer sprite = GetComponent<SpriteRenderer>();
				if (sprite != null)
				{
					sprite.color = value ? Color.white : new Color(1, 1, 1, 0.5f);
				}
			}
		}

		void OnMouseDown()
		{
			dispatcher.Dispatch(LangButtonComponent.CLICK, this.name);
		}
	}
}
