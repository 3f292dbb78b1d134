/*
 * Drives the intro screen: the view is shown only in the start state, and a click on the start
 * button becomes a request to go to step 1. A click travels from the button's dispatcher through
 * IntroView to the view's local dispatcher, where this mediator picks it up and dispatches on the
 * global dispatcher. OnRegister also initialises the view and registers the start button and the
 * intro texts, including all three footer steps, with the language manager; OnRemove removes the
 * listeners and the items again.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
	public class IntroMediator : EventMediator
	{
		[Inject]
		public IntroView view { get; set; }

		[Inject]
		public ILanguageManager languageManager { get; set; }

		[Inject]
		public IStateManager stateManager { get; set; }


		public override void OnRegister()
		{
			view.dispatcher.AddListener (IntroView.BUTTON_CLICKED, onIntroButtonClicked);
			dispatcher.AddListener ("APP_STATE_CHANGE", onStateOrModeChange);

			view.init ();
			registerTranslatables ();

		}
		
		public override void OnRemove()
		{
			view.dispatcher.RemoveListener (IntroView.BUTTON_CLICKED, onIntroButtonClicked);
			dispatcher.RemoveListener ("APP_STATE_CHANGE", onStateOrModeChange);

			unRegisterTranslatables ();
		}

		private void registerTranslatables ()
		{
			languageManager.registerTranslatableItem (view.startButton);
			languageManager.registerTranslatableItem (view.startTitelText);
			languageManager.registerTranslatableItem (view.startToelichtingText);
			languageManager.registerTranslatableItem (view.footerStap1TitelText);
			languageManager.registerTranslatableItem (view.footerStap1ToelichtingText);
			languageManager.registerTranslatableItem (view.footerStap2TitelText);
			languageManager.registerTranslatableItem (view.footerStap2ToelichtingText);
			languageManager.registerTranslatableItem (view.footerStap3TitelText);
			languageManager.registerTranslatableItem (view.footerStap3ToelichtingText);
		}	

		private void unRegisterTranslatables ()
		{
			languageManager.unRegisterTranslatableItem (view.startButton);
			languageManager.unRegisterTranslatableItem (view.startTitelText);
			languageManager.unRegisterTranslatableItem (view.startToelichtingText);
			languageManager.unRegisterTranslatableItem (view.footerStap1TitelText);
			languageManager.unRegisterTranslatableItem (view.footerStap1ToelichtingText);
			languageManager.unRegisterTranslatableItem (view.footerStap2TitelText);
			languageManager.unRegisterTranslatableItem (view.footerStap2ToelichtingText);
			languageManager.unRegisterTranslatableItem (view.footerStap3TitelText);
			languageManager.unRegisterTranslatableItem (view.footerStap3ToelichtingText);
		}

		/// <summary>
		/// evt.data carries the button name forwarded by IntroView.onClick; only "butStart" is
		/// acted on, and any other name is just logged.
		/// </summary>
		private void onIntroButtonClicked (IEvent evt)
		{
			string button = (string)evt.data;
			switch (button) 
			{
				case "butStart":
					dispatcher.Dispatch ("GOTO_STAP1_STATE");
					break;
				default: 
					Debug.Log ("LanguageMediator.onLanguageButtonClicked() :: UNKNOWN button clicked: " + button);
					break;
			}

		}

		private void onStateOrModeChange (IEvent evt)
		{
			string currentState = stateManager.currentAppState;
			switch (currentState) 
			{
				// Only APP_STATE_CHANGE is handled, so after each app state change the intro is
				// active in APPLICATION_START_STATE and inactive in every other state.
				case "APPLICATION_START_STATE":
					view.gameObject.SetActive (true);
					break;

				default: 
					view.gameObject.SetActive (false);
					break;

			}

		}

	}

}
