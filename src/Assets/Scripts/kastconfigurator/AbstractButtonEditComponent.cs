using UnityEngine;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	/// <summary>
	/// An editor button: a click dispatches "CLICK" with an EditVO of where it is drawn
	/// (and the action of its BlankButtonEditComponent, if it has one).
	/// </summary>
	public abstract class AbstractButtonEditComponent : EventView
	{
		public const string CLICK = "CLICK";

		public int kastIndex;
		public int kastdeelIndex;
		public int yPosition;
		public string positioning;

		/// <summary>
		/// Unity calls this on a press over the object's collider. action stays unset unless a
		/// BlankButtonEditComponent sits on the same object.
		/// </summary>
		protected void OnMouseDown()
		{
			EditVO vo = new EditVO();
			vo.kastIndex = kastIndex;
			vo.kastdeelIndex = kastdeelIndex;
			vo.yPosition = yPosition;
			vo.positioning = positioning;

			BlankButtonEditComponent blank = GetComponent<BlankButtonEditComponent>();
			if (blank != null)
			{
				vo.action = blank.action;
			}

			dispatcher.Dispatch(AbstractButtonEditComponent.CLICK, vo);
		}
	}
}
