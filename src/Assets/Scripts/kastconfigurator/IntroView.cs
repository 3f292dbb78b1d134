/*
 * Holds the intro screen's start button and texts and relays button clicks. init subscribes to the
 * start button's CLICK event and sets capitalization; onClick republishes the clicked button's
 * name under BUTTON_CLICKED on this view's injected dispatcher, where IntroMediator listens.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
	public class IntroView :View
	{
		/// <summary>
		/// The event name is shared with IntroMediator, which listens for it on view.dispatcher.
		/// </summary>
		internal const string BUTTON_CLICKED = "INTRO_BUTTON_CLICKED";

		// Mediator handles interactions with truely global dispatcher
		[Inject]
		public IEventDispatcher dispatcher { get; set; }

		public ButtonComponent startButton;
		
		public TextComponent startTitelText;
		public TextComponent startToelichtingText;
		public TextComponent footerStap1TitelText;
		public TextComponent footerStap1ToelichtingText;
		public TextComponent footerStap2TitelText;
		public TextComponent footerStap2ToelichtingText;
		public TextComponent footerStap3TitelText;
		public TextComponent footerStap3ToelichtingText;

		public GameObject introGFX_mensen;

		public float currentLerpTime;
		public float lerpTime = 2;

		public Vector2 start_endpos = new Vector2(762,302);
		public Vector2 foto_endpos = new Vector2(0,80);
		

		
		// Use this for initialization
		public void init ()
		{
			// init has to run after injection, because onClick uses the injected dispatcher;
			// IntroMediator calls init from OnRegister.
			startButton.dispatcher.AddListener ("CLICK", onClick);

			startButton.capitalize = true;
			startTitelText.capitalize = true;
			footerStap1TitelText.capitalize = true;
			footerStap2TitelText.capitalize = true;
			footerStap3TitelText.capitalize = true;
		}


		// Use this for initialization
		void Start ()
		{
			// Calling base.Start keeps the View base class start-up behaviour, which this method
			// would otherwise hide.
			base.Start ();
		}


		// Update is called once per frame
		void Update ()
		{
		}

		public void smooth ()
		{
			currentLerpTime += Time. deltaTime;
			if (currentLerpTime > lerpTime) 
			{
				currentLerpTime = lerpTime;
			}
			
			float perc = currentLerpTime / lerpTime;
			perc = perc * perc * perc * (perc * (6f * perc - 15f) + 10f);
		}

		public void onClick (IEvent evt)
		{
			// The button name is passed on unchanged as the event payload.
			string name = (string)evt.data;

			dispatcher.Dispatch (BUTTON_CLICKED, name);

		}

	}
	
}
