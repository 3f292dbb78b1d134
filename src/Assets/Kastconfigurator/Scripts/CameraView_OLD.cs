/*
 * Eases the main camera and its look-at target toward goals derived from the cabinet width: half
 * the width in world units sideways, and a distance in front that grows with width. A smootherstep
 * factor drives the easing and restarts when the width changes or trigger is set. FixedUpdate
 * copies the target's local position to the top camera and calls TheCamera. It then reads the
 * mouse into xPos and yPos and selects a 44 degree field of view for 3D mode or mainFov otherwise,
 * values TheCamera uses on the following step.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	public class CameraView_OLD : View {
		
		[Inject]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher {get;set;}
		
		public bool Camera3D;
		public bool trigger;
		private float width;
		public Transform target;
		public Transform topcam;
		public CentreerKastInView targetCentre;
		private float currentLerpTime;
		private float currentLerpTime1;
		private GameObject _mainCamera;
		private float _switchCounter;
		private float _timer;
		public float mainFov = 22;
		private Vector3 temp;
		private float cacheCurrentWidth;
		public bool set_target = true;
		private float AddX;
		private float Add3D;
		private float Add3Dtemp;
		private float lerpTime = 2f;
		private float lerpTime2 = 7f;

		private float mouseX;
		private float mouseY;
		private float lerpTime1 = 1;
		private float fov = 22;

		[Range(-20,20)]
		public float xPos;
		[Range(-20, 20)]
		public float yPos;
		[Range(-20, 20)]
		public float zPos;
		public float tempoffset;
		public float CamYpos;

		private float _cacheMouseX;
		private float tijd;
		private float timert;

		protected override void Start()
		{
			base.Start();

			_mainCamera = GameObject.Find("Main Camera");
		    CamYpos = target.transform.position.y;

		}
		private void FixedUpdate()
		{

			bool mause = KastConfiguratorConfig.floatCam;

			// The top camera follows the target's local position one step behind any move
			// TheCamera makes below.
			topcam.transform.localPosition = target.transform.localPosition;


			if (mouseX != _cacheMouseX)
			{
				tijd = 0f;
			}

			// A set trigger zeroes both easing timers and, with floatCam on, snaps xPos and yPos
			// to their mouse goals.
			if (trigger)
			{
				
				currentLerpTime = 0;
				currentLerpTime1 = 0;
				trigger = false;


				if (mause)
				{
					

					// The horizontal span scales with width/150; e.g. width 150 and multiplier 1
					// give -4 with the mouse at the left edge and -1.7 at the right edge.
					xPos = -4f + mouseX * 2.3f * (width / 150f) * KastConfiguratorConfig.camMultiplierX;



					yPos = (-0.5f + mouseY) * KastConfiguratorConfig.camMultiplierY;
				}

			}
			width = targetCentre.TkastWidth;
			TheCamera();


			if (mause)
			{
				mouseX = _mainCamera.GetComponent<Camera>().ScreenToViewportPoint(Input.mousePosition).x;
				mouseY = _mainCamera.GetComponent<Camera>().ScreenToViewportPoint(Input.mousePosition).y;

				if (mouseX < 0)
					mouseX = 0;
				
				if (mouseX > 1)
					mouseX = 1;
				
				if (mouseY < 0)
					mouseY = 0;
				
				if (mouseY > 1)
					mouseY = 1;
				
				tijd += Time.deltaTime;
				if (tijd > lerpTime2){
					tijd = lerpTime2;
				}
				float t = tijd / lerpTime2;
				t = t * t * t * (t * (6f * t - 15f) + 10f);


				// Easing at a fixed 0.1 per step, e.g. from 0 toward 1 gives 0.1, then 0.19.
				xPos = Mathf.Lerp(xPos, -4f + mouseX * 2.3f * (width / 150f) * KastConfiguratorConfig.camMultiplierX, 0.1f);

				yPos = Mathf.Lerp(yPos, (-0.5f + mouseY) * KastConfiguratorConfig.camMultiplierY, 0.1f);


				timert++;
				if (timert > 3)
				{
					timert = 0;

					_cacheMouseX = mouseX;
				}
			}




			if (Camera3D)
			{
				_mainCamera.transform.LookAt(target);

				fov = 44f;
			}
			else
			{
				_mainCamera.transform.LookAt(target);
				temp.x = target.position.x;

				fov = mainFov;

				Add3D = 0f;

				CamYpos = target.transform.localPosition.y;
			}	
    } // EINDE


		#region moveCamera

		public void MoveCamera()
		{
			CamSmooth();
			width = targetCentre.TkastWidth;

			Vector3 temp = target.localPosition;

			temp.x = (width / 2 / 100) + (tempoffset * 100);

			target.localPosition = temp;

		}
		#endregion moveCamera
		public void CamSmooth()
		{
			currentLerpTime += Time.deltaTime;
			if (currentLerpTime > lerpTime)
			{
				currentLerpTime = lerpTime;
			}

			float t = currentLerpTime / lerpTime;
			t = t * t * t * (t * (6f * t - 15f) + 10f);
		}
		public void TheCamera()
		{
			float temp_width = targetCentre.TkastWidth;

			// A resized cabinet restarts the easing, so the camera glides to the new framing over
			// lerpTime.
			if (cacheCurrentWidth != temp_width)
			{
				currentLerpTime = 0;
				currentLerpTime1 = 0;
			}

			CamSmoother();
            targetSmooth();


			// Rebuilds depth and height and clears AddX before the 3D offsets are added, so xPos
			// is not summed across steps.
			SetDistanceForCam();

			if (Camera3D)
			{
				AddX = AddX + xPos;
				temp.y = temp.y + yPos;
				temp.z = temp.z + zPos;



				Add3Dtemp = Add3D;
			}
			else
			{
				Add3D = 0f;
				Add3Dtemp = 0;
			}


			if (set_target)
			{
			// Goals in world units: width 240 gives camera x 1.2 + AddX and target x 1.2 +
			// tempoffset/100, both approached by _timer.
			temp.x = ((temp_width / 100 / 2) + AddX);

			Vector3 temp_target = target.position;

			temp_target.x = (tempoffset / 100) + (Add3Dtemp) + (temp_width / 100 / 2);

			_mainCamera.transform.position = Vector3.Lerp(_mainCamera.transform.position, temp, _timer);

			target.transform.position = Vector3.Lerp(target.transform.position, temp_target, _timer);

            _mainCamera.GetComponent<Camera>().fieldOfView = Mathf.Lerp(_mainCamera.GetComponent<Camera>().fieldOfView, fov, _timer);

			cacheCurrentWidth = temp_width;
			}

		}
		public void targetSmooth(){
          
            currentLerpTime1 += Time.deltaTime;
            if (currentLerpTime1 > lerpTime1)
            {
                currentLerpTime1 = lerpTime1;
            }

            float t = currentLerpTime1 / lerpTime1;
            t = t * t * t * (t * (6f * t - 15f) + 10f);
		}
		public void CamSmoother()
		{
			currentLerpTime += Time.deltaTime;
			// Clamped so the smootherstep factor stays at most 1; e.g. 0.5 s into 2 s gives t 0.25
			// and _timer about 0.10.
			if(currentLerpTime > lerpTime){
				currentLerpTime = lerpTime;
			}

			float t = currentLerpTime / lerpTime;
			t = t * t * t * (t * (6f * t - 15f) + 10f);
			_timer = t;
		}
		public void SetDistanceForCam()
		{
			// The distance in front grows by 0.006 per width unit: width 100 gives z -9.6.
			temp.z = -9 - (width * 0.006f);
		    temp.y = CamYpos;

			AddX = 0;
			Add3D = 0;
         
		}
	}
}
