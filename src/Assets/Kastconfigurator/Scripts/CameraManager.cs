/*
 * Orbits the main camera around the cabinet at an angle set by a UI slider, and keeps the look-at
 * target and the top camera centred on the width and depth read from CentreerKastInView. Each
 * FixedUpdate reads the mouse height, eases the side-panel offsets, eases the angle, and places
 * the camera on a circle whose radius grows with width. It then moves the side panels, switches
 * editor panels and room flags by angle band, and advances the easing timer. Lerper runs last, so
 * the angle uses the easing factor from the previous step.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	public class CameraManager : View {
		public float temp_camrad;
		[Inject]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher {get;set;}

		[Range(0, 180)]
		public float angle = 90f;
		/// <summary>
		/// Negative, so at 90 degrees the camera sits on the -z side of the cabinet; Start resets
		/// it to -9.3 whatever the inspector holds.
		/// </summary>
		public float cam_radius = -9.3f;		

		public GameObject main_Camera;

		public Slider setangle;

		public float mainFov_3D = 22f;
		public float mainFov_edit = 44f;
		private float cornerangle;
		public float fov = 22f;

		public GameObject target_Camera;
		public GameObject topcam;

		private float width;
		public CentreerKastInView targetCentre;
		public float centre;
		public float Diepte_kast;

		public float lerpTime = 3f;
		public float _ltimer1;
		public float currentLerpTime;

		public float time_divide = 15f;

		private Vector3 topcam_pos = new Vector3(0f, 2.5f, 0f);
		public float Maincam_hoogte = 1.5f;
		public float Target_hoogte = 1.5f;
		private float target_lt = 5f;

		public GameObject links;
		private GameObject achter;
		public GameObject rechts;
		private GameObject muur_rechts;
		private GameObject muur_links;
		public GameObject edit_links;
		public GameObject edit_achter;
		public GameObject edit_rechts;

		public GameObject DirLight;

		private float cached_angle;
		public float temp;

		public bool turnleft;
		public bool turnright;
		public static bool hoekrechts = false;
		public static bool kastlinks;
		public static bool kastrechts;
		public static bool hoeklinks = false;
		/// <summary>
		/// Eased by AnimateSides; MoveSides writes ten times this value to the panel's local y.
		/// </summary>
		[Range(0f, -230f)]
		public float links_cont;
		[Range(0f, -230f)]
		public float rechts_cont;
		public float timer;
		public static Vector3 temp_links;
		public static Vector3 temp_rechts;
		public float z_shift;
		private float cam_radius2;
		private float lerpTime2 = 5;
		private float left_down;
		private float right_down;
		public float depth;
		private bool camMouse;
		private float mouseX;
		private float mouseY;
		private float timert;
		private float tijd;
		private float yPos;
		private GameObject Kamer;


		#region OverrideMethods
		/// <summary>
		/// Lookups go by scene path and leave the field null if an object is missing or moved.
		/// floatCam is read only here, so later changes to it do not affect the mouse-driven
		/// height.
		/// </summary>
		protected override void Start()
		{
			
			string kast = "ViewGO/Kast3DView/Container_KastTotaal/";
			string edit = "ViewGO/EditorView/Container/";

			links = GameObject.Find(kast + "Links");
			rechts = GameObject.Find(kast + "Rechts");

			edit_achter = GameObject.Find(edit + "AchterEditor");
			edit_links = GameObject.Find(edit + "LinksEditor");
			edit_rechts = GameObject.Find(edit + "RechtsEditor");

			muur_links = GameObject.Find("Kamer/Linkermuur");
			muur_rechts = GameObject.Find("Kamer/Rechtermuur");

			main_Camera = GameObject.Find("Main Camera");
			target_Camera = GameObject.Find("ViewTarget");
			topcam = GameObject.Find("TopCam");
			targetCentre = GameObject.Find("Kast3DView").GetComponent<CentreerKastInView>();


			_ltimer1 = 0f;

			camMouse = KastConfiguratorConfig.floatCam;
			Kamer = GameObject.Find("Kamer");

			cam_radius = -9.3f;
			Target_hoogte = 1.4f;

		}

		#endregion OverrideMethods

		public void OnRegister(){
		}
		public void OnRemove(){
		}
		#region Camera_Stuff

		private void FixedUpdate()
		{
			Ymouse();
			AnimateSides();


			// Each slider step is 22.5 degrees: value 4 gives 90 and value 8 gives 180.
			if (setangle.value != 0)
			{
				angle = setangle.value * 22.5f;
			}
			else
			{
				angle = 0;
			}
			// The timer restarts only after the previous easing has finished; a change
			// mid-transition keeps the running curve.
			if(angle != cached_angle && currentLerpTime >= lerpTime)
			{
				currentLerpTime = 0;
			}

			// cached_angle is last step's result, so each step covers the fraction _ltimer1 of the
			// remaining gap, reaching the slider target once _ltimer1 is 1.
			angle = Mathf.Lerp(cached_angle, angle, _ltimer1);

			main_Camera.transform.localRotation = Quaternion.Euler(new Vector3(0, 90 - angle, 0));

			centre = targetCentre.TkastWidth / 2f;
			Diepte_kast = targetCentre.TkastDepth / 2f;

			// Half width and half depth divided by 100 give world units, e.g. width 240 gives x
			// 1.2; with a 0.02 s step and target_lt 5 the target moves a tenth of the remaining
			// gap.
			target_Camera.transform.localPosition = new Vector3(Mathf.Lerp(target_Camera.transform.localPosition.x, 
			                                                               (centre / 100f), 
			                                                               Time.deltaTime * target_lt),
			                                                    Target_hoogte,
			                                                  	Mathf.Lerp(target_Camera.transform.localPosition.z, 
			                                                             (Diepte_kast / 100), 
			                                                             Time.deltaTime * target_lt));

			topcam_pos.x = (centre / 100);
			topcam_pos.z = (targetCentre.TkastDepth / 2f) / 100;

			topcam.transform.localPosition = topcam_pos;

			temp_camrad = targetCentre.TkastWidth / 180;

			// Width 180 gives a radius goal of -10.3 instead of -9.3, so wider cabinets push the
			// camera further out.
			cam_radius2 = Mathf.Lerp(cam_radius2, (cam_radius - temp_camrad), Time.deltaTime*5);

			cornerangle = angle * Mathf.PI / 180f;
			// With a negative radius, 0 degrees puts the camera on the -x side of the centre and
			// 90 degrees on the -z side.
			main_Camera.transform.localPosition = new Vector3(Mathf.Cos(cornerangle) * cam_radius2 + (centre / 100), 
			                                                  Maincam_hoogte, 
			                                                  Mathf.Sin(cornerangle) * cam_radius2);


			main_Camera.transform.LookAt(target_Camera.transform);


			main_Camera.GetComponent<Camera>().fieldOfView = Mathf.Lerp(main_Camera.GetComponent<Camera>().fieldOfView, fov, 1);

			MoveSides();
			GetKast();
			Lerper();


			timer += 1f;
			if (timer > 1f)
			{
				timer = 1f;
			}
			cached_angle = angle;
		}
		/// <summary>
		/// Smootherstep 6t^5 - 15t^4 + 10t^3 of the clamped time, flat at both ends; e.g. 0.75 s
		/// into 3 s gives t 0.25 and about 0.10, while halfway gives 0.5.
		/// </summary>
		public void Lerper(){
			currentLerpTime += Time.deltaTime;
			if (currentLerpTime > lerpTime)
			{
				currentLerpTime = lerpTime;
			}

			float t = currentLerpTime / lerpTime;
			t = t * t * t * (t * (6f * t - 15f) + 10f);
			_ltimer1 = t;
		}
		/// <summary>
		/// Retries the lookups by bare name while they are still null; CheckSides waits until
		/// rechts is found.
		/// </summary>
		private void GetKast()
		{
			if (rechts == null)
			{
				links = GameObject.Find("Links");
				rechts = GameObject.Find("Rechts");
			}
			if(edit_achter == null){
				edit_achter = GameObject.Find("AchterEditor");
				edit_links = GameObject.Find("LinksEditor");
				edit_rechts = GameObject.Find("RechtsEditor");

			}
			if (rechts != null)
			{
				CheckSides();
			}
		}
		private void MoveSides()
		{
			if (links != null)
			{
				temp_links = links.transform.localPosition;
				temp_rechts = rechts.transform.localPosition;

				temp_links.y = links_cont * 10f;
				temp_rechts.y = rechts_cont * 10f;

				links.transform.localPosition = temp_links;
				rechts.transform.localPosition = temp_rechts;
			}

		}
		/// <summary>
		/// Bands of the eased angle: 89 to 91 shows only the back editor, 44 to 89 back and right,
		/// 0 to 44 right only, 91 to 135.1 back and left, and 136 to 180 left only, with
		/// KamerView's mlinks or mrechts set to match. Bounds are exclusive, so at exactly 0, 44,
		/// 89, 91 or 180, or between 135.1 and 136, no branch runs and the previous state stays.
		/// </summary>
		public void CheckSides(){
			float t = angle;

			if (t > 89f && t < 91f)
			{
				Kamer.GetComponent<KamerView>().mlinks = false;
				Kamer.GetComponent<KamerView>().mrechts = false;

				if(edit_links != null || edit_rechts != null){
					edit_achter.SetActive(true);
					edit_links.SetActive(false);
					edit_rechts.SetActive(false);
				}

			}

			if (t > 44 && t < 89)
			{
				Kamer.GetComponent<KamerView>().mlinks = true;
				Kamer.GetComponent<KamerView>().mrechts = false;

				if (edit_links != null || edit_rechts != null)
				{
					edit_achter.SetActive(true);
					edit_links.SetActive(false);
					edit_rechts.SetActive(true);
				}

			}

			if (t > 0 && t < 44)
			{
				Kamer.GetComponent<KamerView>().mlinks = true;
				Kamer.GetComponent<KamerView>().mrechts = false;

				if (edit_links != null || edit_rechts != null){
					edit_achter.SetActive(false);
					edit_links.SetActive(false);
					edit_rechts.SetActive(true);
				}

			}

			if(t > 91 && t < 135.1){

				Kamer.GetComponent<KamerView>().mlinks = false;
				Kamer.GetComponent<KamerView>().mrechts = true;

				if (edit_links != null || edit_rechts != null)
				{
					edit_achter.SetActive(true);
					edit_links.SetActive(true);
					edit_rechts.SetActive(false);
				}
			}
			if(t > 136f && t < 180){

				Kamer.GetComponent<KamerView>().mlinks = false;
				Kamer.GetComponent<KamerView>().mrechts = true;

				if (edit_links != null || edit_rechts != null)
				{
					edit_achter.SetActive(false);
					edit_links.SetActive(true);
					edit_rechts.SetActive(false);
				}
			}
			// Angle as a percentage of 180, e.g. 90 gives 50.
			temp = (t / 180f) * 100f;
		}

		#endregion Camera_Stuff

		/// <summary>
		/// Below 89 degrees the left panel's goal is -depth/10, and above 91 the right panel's; the
		/// last check zeroes both from 80 to 100, so a panel drops only outside that range. E.g.
		/// depth 100 at 45 degrees eases links_cont toward -10, which MoveSides turns into local y
		/// -100.
		/// </summary>
		private void AnimateSides()
		{
			if(angle < 89f){
				left_down = -depth / 10f;
				right_down = 0f;

			}
			if(angle > 91f){
				right_down = -depth / 10f;
				left_down = 0f;
			}
			if(angle > 80f && angle < 100f){
				left_down = 0;
				right_down = 0;
			}


			links_cont = Mathf.Lerp(links_cont, 
			                        left_down, 
			                        Time.deltaTime * 3);

			rechts_cont = Mathf.Lerp(rechts_cont,
			                         right_down,
			                         Time.deltaTime * 3);

		}
		private void ResetTimer()
		{
			if (timer > 0.1f)
			{
				timer = 0f;
			}
		}
		/// <summary>
		/// Eases yPos 10% per step toward (mouseY - 0.5) times camMultiplierY, using the clamped
		/// viewport height. Every fourth call it sets the camera height to 1.52 + 1.1 yPos; with
		/// the mouse at the top and multiplier 1 the height settles near 2.07.
		/// </summary>
		private void Ymouse()
		{
			if (camMouse)
			{
				mouseX = main_Camera.GetComponent<Camera>().ScreenToViewportPoint(Input.mousePosition).x;
				mouseY = main_Camera.GetComponent<Camera>().ScreenToViewportPoint(Input.mousePosition).y;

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

				yPos = Mathf.Lerp(yPos, (-0.5f + mouseY) * KastConfiguratorConfig.camMultiplierY, 0.1f);

				timert++;
				if (timert > 3)
				{
					timert = 0;
					Maincam_hoogte = 1.52f + (yPos * 1.1f);
				}

			}
		}
	}
}
