/*
 * Connects the 3D cabinet view to global events: each model update hands the whole configuration
 * to the view, and the show and hide events toggle the view's isActive flag. Listeners are added
 * in OnRegister and removed in OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
	public class Kast3DMediator : EventMediator
	{
		[Inject]
		public Kast3DView view { get; set; }

		[Inject]
		public IKastManager kastManager { get; set; }

		[Inject]
		public IStateManager stateManager { get; set; }
		
		public override void OnRegister()
		{
			dispatcher.AddListener ("KAST_MODEL_UPDATED", onkastModelUpdate);
			dispatcher.AddListener ("SHOW_3D_VIEW", onShow3DView);
			dispatcher.AddListener ("HIDE_3D_VIEW", onHide3DView);

			// Set view state
			view.init();
		}
		
		public override void OnRemove()
		{
			dispatcher.RemoveListener ("KAST_MODEL_UPDATED", onkastModelUpdate);
			dispatcher.RemoveListener ("SHOW_3D_VIEW", onShow3DView);
			dispatcher.RemoveListener ("HIDE_3D_VIEW", onHide3DView);
		}

		/// <summary>
		/// This handler takes no event parameter, so it ignores any payload and reads
		/// kastManager.totaalConfig directly.
		/// </summary>
		public void onkastModelUpdate ()
		{
			view.UpdatekastModel (kastManager.totaalConfig); // het totaal-object  wordt gepasseerd

			// camera zo instellen dat hele kast in zicht komt
			if (stateManager.currentAppState == "APPLICATION_STAP1_STATE") 
			{
				// A camera repositioning is requested only in step 1; in other states the model is
				// still updated, but no camera event is sent.
				dispatcher.Dispatch ("SET_CAMERA_POSITION");
			}
		}

		private void onShow3DView (IEvent evt)
		{
			view.isActive = true;
		}

		private void onHide3DView (IEvent evt)
		{
			view.isActive = false;
		}

	}
}
