/*
 * Collects the main screen's buttons, forwards every click as one application event, and sets
 * which step and tab buttons show as selected or visible. init must run before clicks are
 * forwarded: it subscribes onClick to the CLICK event of each of the seventeen button fields.
 * onClick re-dispatches the button's string data under BUTTON_CLICKED on the injected dispatcher,
 * so listeners tell buttons apart by that data rather than by sender. The two setter methods only
 * change flags on the step and tab buttons and raise no events.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace kastconfigurator
{
	public class MainView : View
	{
		/// <summary>
		/// Event name that listeners on the injected dispatcher subscribe to; its payload is the
		/// clicked button's string data.
		/// </summary>
		internal const string BUTTON_CLICKED = "MAIN_BUTTON_CLICKED";

		public ButtonComponent lichtButton;

		public ButtonComponent deurenButton;

		public ButtonComponent matenButton;

		public ButtonComponent view3DButton;

		public ButtonComponent lijstButton;

		public ButtonComponent stappenButton;

		public ButtonComponent backButton;

		public ButtonComponent stap1Button;

		public ButtonComponent stap2Button;

		public ButtonComponent stap3Button;

		public ButtonComponent firstTabButton;

		public ButtonComponent secondTabButton;

		public ButtonComponent thirdTabButton;

		public ButtonComponent byEmailButton;

		public ButtonComponent byPrintButton;

		public ButtonComponent byHeight200m;

		public ButtonComponent byHeight230m;

		public GameObject CameraSlider;

		public ValidateComponent emailVal;

		public ValidateComponent emailSuc;

		public GameObject dimmer;

		public EmailAdresBox emailVeld;

		public Camera mainCamera;

		/// <summary>
		/// Injected dispatcher on which onClick re-publishes clicks; it must be set before any
		/// click arrives.
		/// </summary>
		[Inject]
		public IEventDispatcher dispatcher { get; set; }

		public void init()
		{

			lichtButton.dispatcher.AddListener("CLICK", onClick);
			deurenButton.dispatcher.AddListener("CLICK", onClick);
			matenButton.dispatcher.AddListener("CLICK", onClick);
			view3DButton.dispatcher.AddListener("CLICK", onClick);
			lijstButton.dispatcher.AddListener("CLICK", onClick);
			stappenButton.dispatcher.AddListener("CLICK", onClick);
			backButton.dispatcher.AddListener("CLICK", onClick);
			stap1Button.dispatcher.AddListener("CLICK", onClick);
			stap2Button.dispatcher.AddListener("CLICK", onClick);
			stap3Button.dispatcher.AddListener("CLICK", onClick);
			firstTabButton.dispatcher.AddListener("CLICK", onClick);
			secondTabButton.dispatcher.AddListener("CLICK", onClick);
			thirdTabButton.dispatcher.AddListener("CLICK", onClick);
			byEmailButton.dispatcher.AddListener("CLICK", onClick);
			byPrintButton.dispatcher.AddListener("CLICK", onClick);
			byHeight200m.dispatcher.AddListener("CLICK", onClick);
			byHeight230m.dispatcher.AddListener("CLICK", onClick);

			stappenButton.capitalize = true;
			backButton.label = "<";
		}

		public void onClick(IEvent evt)
		{
			// The cast assumes every button sends a string as event data; any other type throws
			// InvalidCastException here, while null passes through as a null payload.
			string data = (string)evt.data;
			dispatcher.Dispatch(BUTTON_CLICKED, data);
		}

		/// <summary>
		/// Selects only the stap button whose position matches selectedIndex (0, 1 or 2); any other
		/// value, such as -1, clears all three.
		/// </summary>
		public void setSelectedStap123Index(int selectedIndex) //0,1 of 2
		{
			stap1Button.selected = selectedIndex == 0;
			stap2Button.selected = selectedIndex == 1;
			stap3Button.selected = selectedIndex == 2;
		}

		/// <summary>
		/// Visibility and selection are set independently, so a hidden tab can still be marked
		/// selected; e.g. (true, true, false, 2) shows two tabs while the hidden third one is
		/// selected.
		/// </summary>
		public void showTabButtonsAndSelect(bool showTab1, bool showTab2, bool showTab3, int selectedIndex)
		{
			firstTabButton.visible = showTab1;
			firstTabButton.selected = selectedIndex == 0;

			secondTabButton.visible = showTab2;
			secondTabButton.selected = selectedIndex == 1;

			thirdTabButton.visible = showTab3;
			thirdTabButton.selected = selectedIndex == 2;	
		}
	}
}
