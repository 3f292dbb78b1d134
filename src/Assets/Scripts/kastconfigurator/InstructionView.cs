/*
 * Holds the scene references for the instruction panel's texts and footer GameObject. init hides
 * the footer and turns on capitalization for the title and the first two footer titles;
 * InstructionMediator calls init before it registers these texts.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{

	public class InstructionView :View
	{
		

		// Mediator handles interactions with truely global dispatcher
		[Inject]
		public IEventDispatcher dispatcher { get; set; }

		public TextComponent titelText;
		public TextComponent subtitelText;
		public TextComponent instructieText;
		public GameObject footerGO;
		public TextComponent footerStap1TitelText;
		public TextComponent footerStap1ToelichtingText;
		public TextComponent footerStap2TitelText;
		public TextComponent footerStap2ToelichtingText;
		public TextComponent footerStap3TitelText;
		public TextComponent footerStap3ToelichtingText;


		
		public void init ()
		{
			footerGO.SetActive (false);

			footerStap1TitelText.capitalize = true;
			footerStap2TitelText.capitalize = true;

			titelText.capitalize = true;
		}


	}
}
