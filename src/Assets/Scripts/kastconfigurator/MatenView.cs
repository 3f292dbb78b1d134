/*
 * Animates the kast's measurement display: four ruler images and a text block of labels and values
 * follow the totals that MatenMediator writes into kastMaten_from and kastMatenDiepteLR_from. Each
 * frame, Update compares those targets with the values cached at the end of the previous frame and
 * restarts the easing clock when they differ. It divides the targets by ten and moves the shown
 * values and ruler positions toward them with a smootherstep factor from Lerp. The selection flag,
 * set by the mediator, switches the rulers between plain and selection mode. init must run before
 * the first Update, because the text block reads four labels from fixedTranslatableItems.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace kastconfigurator
{
	/* In cm */

	public class MatenView : View
	{
		[Inject]
		public IStateManager stateManager { get; set; }

		private Color32 labelkleur;
		private Color32 schaduwkleur;
		private Vector2 shadow_edge;	
		private float hoogte_lint_offset;

		private float Canvas_breedte = 50;
		private int font_size = 11;
		private float thoogte_offset = -230.0f;
		private float tbreedte_offset = -451.5f;
					
		private float height;
		private float width;
		private float depthleft;
		private float depthright;

		public Vector3 kastMaten;
		public Vector2 kastMatenDiepteLR;

		/// <summary>
		/// Targets written by MatenMediator in undivided units: x is width and y is height; in
		/// kastMatenDiepteLR_from, x is the left depth and y the right depth.
		/// </summary>
		public Vector3 kastMaten_from;
		public Vector2 kastMatenDiepteLR_from;

		/// <summary>
		/// rulerPosition eases toward startPos divided by ten; maatTag feeds standardOffset outside
		/// selection mode.
		/// </summary>
		public Vector3 rulerPosition;
		public Vector3 startPos;
		public float rulerPosition_tag;
		public float maatTag;

		//meetlint eigenschappen


		public Image meetlint_x;
		public Vector2 xyOffset_x;
		public Image meetlint_y;
		public Vector2 xyOffset_y;

		public Image meetlint_xd;
		public Vector2 xyOffset_xd;
		public Image meetlint_yd;
		public Vector2 xyOffset_yd;

		/// <summary>
		/// selection_offset eases toward selection_offset_on, which Update sets to 15.5 in
		/// selection mode and 0 otherwise; it lifts the horizontal rulers and shifts meetlint_y
		/// left.
		/// </summary>
		public float selection_offset;
		public float selection_offset_on;

		/// <summary>
		/// Remembers which mode the previous frame was in, so the easing clock restarts once per
		/// switch instead of every frame.
		/// </summary>
		private bool lintreset = false;
		private Color ruler_sel_color;
		private Color ruler_def_color;

		private Color ruler_sel_label_color;
		private Color ruler_def_label_color;

		public bool selection;
		public Sprite ruler_a;
		public Sprite ruler_b;

		public TextMesh dimensions;
		public TextMesh dimensions_divide;
		public TextMesh dimensions_units;

		/// <summary>
		/// Easing clock in seconds: currentLerpTime runs from 0 up to lerpTime, and t is the eased
		/// fraction Lerp derives from it.
		/// </summary>
		private float currentLerpTime;
		private float lerpTime = 2;
		public float x;
		public float y;
		public float z;
		private float t;

		/// <summary>
		/// Targets seen at the end of the previous frame; a difference from the current targets
		/// restarts the easing.
		/// </summary>
		public Vector3 cachedKastmaten;
		public Vector2 chachedKastmatenLR;

		//dictionary
		public Dictionary<string, ITranslatable> fixedTranslatableItems;

		protected override void Start()
		{
			base.Start();

			// Two seconds for a full ease; the ruler colors come from the shared
			// KastConfiguratorConfig.
			lerpTime = 2;
			ruler_sel_color = KastConfiguratorConfig.rulerSelectionColor;
			ruler_def_color = KastConfiguratorConfig.rulerDefaultColor;

			ruler_def_label_color = KastConfiguratorConfig.rulerLabeldefColor;
			ruler_sel_label_color = KastConfiguratorConfig.rulerLabelselColor;
		}

		public void init()
		{
			fixedTranslatableItems = new System.Collections.Generic.Dictionary<string, ITranslatable>();
		}

		private void Update()
		{ 

			// Snapshot taken before any work, so the cache stored at the end of the frame holds
			// the targets this frame used.
			Vector3 cKM = kastMaten_from;
			Vector2 cKMDLR = kastMatenDiepteLR_from;

			// Any change in width, height or either depth restarts the ease; the shown values
			// continue from where they are now, not from zero.
			if (cachedKastmaten.x != kastMaten_from.x || cachedKastmaten.y != kastMaten_from.y || chachedKastmatenLR.x != kastMatenDiepteLR_from.x || chachedKastmatenLR.y != kastMatenDiepteLR_from.y)
			{
				currentLerpTime = 0f;
			}

			// Example: a height target of 2300 gives 230 here.
			height = kastMaten_from.y / 10; 
			width = kastMaten_from.x / 10;
			depthleft = kastMatenDiepteLR_from.x / 10;
			depthright = kastMatenDiepteLR_from.y / 10;

			// t is updated before the moves below. Each frame interpolates from the current shown
			// value, so the values close in on the target and land on it once t reaches 1 after
			// lerpTime seconds.
			Lerp();

			// Results are rounded to three decimals, e.g. 119.99987 becomes 120.0.
			kastMaten.x = Mathf.Round(Mathf.Lerp(kastMaten.x, (width), t) * 1000) / 1000;
			kastMaten.y = Mathf.Round(Mathf.Lerp(kastMaten.y, (height), t)* 1000) / 1000;

			kastMatenDiepteLR.x = Mathf.Round(Mathf.Lerp(kastMatenDiepteLR.x, (depthleft), t)* 1000) / 1000;
			kastMatenDiepteLR.y = Mathf.Round(Mathf.Lerp(kastMatenDiepteLR.y, (depthright), t)* 1000) / 1000;

			rulerPosition.x = Mathf.Round(Mathf.Lerp(rulerPosition.x, (startPos.x/10), t) * 1000)/1000;
			rulerPosition.y = Mathf.Round(Mathf.Lerp(rulerPosition.y, (startPos.y/10), t) * 1000)/1000;

			selection_offset = Mathf.Lerp(selection_offset, selection_offset_on, t);

			// The rulers get whole numbers back in the undivided unit: a shown width of 120.0
			// gives measure 1200.
			meetlint_x.GetComponent<meet_component>().measure = (int)Mathf.Round(kastMaten.x * 10);
			meetlint_y.GetComponent<meet_component>().measure = (int)Mathf.Round(kastMaten.y * 10);

			meetlint_xd.GetComponent<meet_component>().measure = (int)Mathf.Round(kastMatenDiepteLR.x * 10);
			meetlint_yd.GetComponent<meet_component>().measure = (int)Mathf.Round(kastMatenDiepteLR.y * 10);

			float bestDepthz, kastRulerPosition_offset_z;

			// bestDepthz is the larger depth. When the left depth is at least the right one, the
			// right-depth ruler is shifted in z by the difference; e.g. left 60 and right 40 give
			// offset -20 and a z of 0.2 below.
			if (kastMatenDiepteLR.x < kastMatenDiepteLR.y){
				bestDepthz = kastMatenDiepteLR.y;
				kastRulerPosition_offset_z = 0.0f;
			}else{
				bestDepthz = kastMatenDiepteLR.x;
				kastRulerPosition_offset_z = kastMatenDiepteLR.y - kastMatenDiepteLR.x;
			}

			// Depths are divided by 100 for the z axis; the horizontal rulers sit at the shown
			// height plus selection_offset and their own offsets.
			meetlint_x.GetComponent<RectTransform>().transform.localPosition = new Vector3((rulerPosition.x + xyOffset_x.x), selection_offset + xyOffset_x.y + kastMaten.y + rulerPosition.y, -kastMaten.z);
			meetlint_y.GetComponent<RectTransform>().transform.localPosition = new Vector3((rulerPosition.x + xyOffset_y.x - selection_offset), xyOffset_y.y + kastMaten.y + rulerPosition.y,  -kastMaten.z);
			meetlint_xd.GetComponent<RectTransform>().transform.localPosition = new Vector3((rulerPosition.x + xyOffset_xd.x), selection_offset + xyOffset_xd.y + kastMaten.y + rulerPosition.y, -kastMaten.z + (bestDepthz/100));
			meetlint_yd.GetComponent<RectTransform>().transform.localPosition = new Vector3((xyOffset_yd.x+ kastMaten.x), xyOffset_yd.y + selection_offset + kastMaten.y, (0-kastRulerPosition_offset_z)/100);

			float standardOffset;

			// Selection mode targets a 15.5 lift and enables guides and the selected label color
			// on all four rulers; these settings are reapplied every frame.
			if (selection)
			{
				standardOffset = 0.0f;
				selection_offset_on = 15.5f;

				meetlint_x.GetComponent<meet_component>().lint_selection_mode = true;
				meetlint_x.GetComponent<meet_component>().enable_start_guide = true;
				meetlint_x.GetComponent<meet_component>().enable_end_guide = true;

				meetlint_y.GetComponent<meet_component>().lint_selection_mode = true;
				meetlint_y.GetComponent<meet_component>().enable_start_guide = true;
				meetlint_y.GetComponent<meet_component>().enable_end_guide = true;

				meetlint_xd.GetComponent<meet_component>().lint_selection_mode = true;
				meetlint_xd.GetComponent<meet_component>().enable_start_guide = true;
				meetlint_xd.GetComponent<meet_component>().enable_end_guide = true;

				meetlint_yd.GetComponent<meet_component>().lint_selection_mode = true;
				meetlint_yd.GetComponent<meet_component>().enable_start_guide = true;
				meetlint_yd.GetComponent<meet_component>().enable_end_guide = true;

				meetlint_x.GetComponent<meet_component>().label_color = ruler_sel_label_color;
				meetlint_y.GetComponent<meet_component>().label_color = ruler_sel_label_color;

				meetlint_xd.GetComponent<meet_component>().label_color = ruler_sel_label_color;
				meetlint_yd.GetComponent<meet_component>().label_color = ruler_sel_label_color;

				// Restarts the easing clock only on the frame the mode switches on, so the rulers
				// glide to their new offset.
				if (!lintreset)
				{
					currentLerpTime = 0.0f;
					lintreset = true;
				}

			}
			else{
				dimensions_units.color = ruler_def_color;

				// Outside selection mode, standardOffset comes from maatTag in the same
				// divided-by-ten unit.
				standardOffset = maatTag / 10;

				selection_offset_on = 0.0f;

				meetlint_x.GetComponent<meet_component>().lint_selection_mode = false;
				meetlint_x.GetComponent<meet_component>().enable_start_guide = false;
				meetlint_x.GetComponent<meet_component>().enable_end_guide = false;

				meetlint_y.GetComponent<meet_component>().lint_selection_mode = false;
				meetlint_y.GetComponent<meet_component>().enable_start_guide = false;
				meetlint_y.GetComponent<meet_component>().enable_end_guide = false;

				meetlint_xd.GetComponent<meet_component>().lint_selection_mode = false;
				meetlint_xd.GetComponent<meet_component>().enable_start_guide = false;
				meetlint_xd.GetComponent<meet_component>().enable_end_guide = false;

				meetlint_yd.GetComponent<meet_component>().lint_selection_mode = false;
				meetlint_yd.GetComponent<meet_component>().enable_start_guide = false;
				meetlint_yd.GetComponent<meet_component>().enable_end_guide = false;


				meetlint_x.GetComponent<meet_component>().label_color = ruler_def_label_color;
				meetlint_y.GetComponent<meet_component>().label_color = ruler_def_label_color;

				meetlint_xd.GetComponent<meet_component>().label_color = ruler_def_label_color;
				meetlint_yd.GetComponent<meet_component>().label_color = ruler_def_label_color;

				if (lintreset)
				{
					currentLerpTime = 0.0f;
					lintreset = false;
				}
			}

			float kastmaten_height_offset;

			if (kastMaten.y <= 1)
			{
				kastmaten_height_offset = 0.0f;
			}else{
				kastmaten_height_offset = kastMaten.y + standardOffset;
			}

			// Needs all four keys registered by MatenMediator; a refused registration leaves a key
			// missing and the indexer throws.
			dimensions.text = fixedTranslatableItems["maten_breedte"].label + "\n"
							+ fixedTranslatableItems["maten_hoogte"].label + "\n"
							+ fixedTranslatableItems["maten_diepteL"].label + "\n"
							+ fixedTranslatableItems["maten_diepteR"].label + " ";

			dimensions_divide.text = ":" + "\n"
							       + ":" + "\n"
							       + ":" + "\n"
							       + ":";

			// Values are multiplied back by ten and rounded, so a settled width target of 1200
			// prints as 1200mm; during the ease the numbers run through the values in between.
			dimensions_units.text = "" 
			+ Mathf.Round(kastMaten.x * 10) + "mm" + "\n"
			+ Mathf.Round(kastMaten.y * 10) + "mm" + "\n"
			+ Mathf.Round(kastMatenDiepteLR.x * 10) + "mm" + "\n"
			+ Mathf.Round(kastMatenDiepteLR.y * 10) + "mm";            


			// Stored last so the next frame compares against this frame's targets.
			cachedKastmaten = cKM;
			chachedKastmatenLR = cKMDLR;
		}

		/// <summary>
		/// Turns elapsed time into an eased factor with the smootherstep curve 6t^5 - 15t^4 +
		/// 10t^3. t is read before the clock advances, and the clock is clamped at lerpTime, so t
		/// stays within 0 to 1; e.g. after 1 of 2 seconds t is 0.5 and stays 0.5, while after 0.5
		/// seconds 0.25 becomes about 0.104.
		/// </summary>
		public void Lerp()
		{
			t = currentLerpTime / lerpTime;
			currentLerpTime += Time.deltaTime;
			if (currentLerpTime > lerpTime) {
				currentLerpTime = lerpTime; 
			}
			t = t * t * t * (t * (6f * t - 15f) + 10f);
		}
	}
}
