/*
 * Enables the two screenshot cameras and their ScrShotfollowCam scripts only while the app state
 * is APPLICATION_STAP3_STATE, re-checking on every APP_STATE_CHANGE event between registration and
 * removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
    public class CameraMediator : EventMediator {
        
		[Inject] public CameraView view { get; set; }
		[Inject] public IKastManager kastManager { get; set; }
		[Inject] public IStateManager stateManager { get; set; }

		private Camera camInside;
		private Camera camOutside;

		public override void OnRegister() {
			Debug.Log("CameraMediator");
			// Both cameras are looked up once here, so they must be in the scene before the
			// mediator registers.
			camInside = GameObject.Find("Screenshot_Cam_inside").GetComponent<Camera>();
			camOutside = GameObject.Find("Screenshot_Cam_outside").GetComponent<Camera>();
			dispatcher.AddListener("APP_STATE_CHANGE", onStateOrModeChange);
		}

		public override void OnRemove() 
		{
			dispatcher.RemoveListener("APP_STATE_CHANGE", onStateOrModeChange);
		}

		private void onStateOrModeChange(){
			if(stateManager.currentAppState == "APPLICATION_STAP3_STATE"){
				ScreenshotCamEnabled(true);
			}else{
				ScreenshotCamEnabled(false);
			}
		}
		private void ScreenshotCamEnabled(bool _enabled){
			camInside.enabled = _enabled;
			camOutside.enabled = _enabled;
			camInside.GetComponent<ScrShotfollowCam>().enabled = _enabled;
			camOutside.GetComponent<ScrShotfollowCam>().enabled = _enabled;
		}
    }
}
