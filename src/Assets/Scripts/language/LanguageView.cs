/*
 * Relays clicks on the four language buttons and shows which one is selected. init subscribes each
 * button's CLICK event to onClick, which forwards the event data, the button name, as
 * BUTTON_CLICKED for the mediator. The mediator sets langButtonIndex, and LateUpdate turns that
 * index into the buttons' selected state every frame.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
	public class LanguageView : View
	{
		/*====================================================================*/
		// EVENTS:
		/*====================================================================*/
		internal const string BUTTON_CLICKED = "LANGUAGE_BUTTON_CLICKED";
		
		/*====================================================================*/
		// UI VARIABLES:
		/*====================================================================*/
		public LangButtonComponent toNederlandsButton;
		public LangButtonComponent toDeutschButton;
		public LangButtonComponent toEnglishButton;
		public LangButtonComponent toFrancaisButton;
		
		/// <summary>
		/// 1 selects Nederlands, 2 Deutsch, 3 English and 4 Francais, matching the cases in
		/// selected_Langbutton.
		/// </summary>
		[RangeAttribute( 1 , 4 )]
		[SpaceAttribute( 20 )]
		public int langButtonIndex = 1;
		
		[Inject] public IEventDispatcher dispatcher { get; set; }
		
		public void init ()
		{
			toNederlandsButton.dispatcher.AddListener( "CLICK" , onClick );
			toDeutschButton.dispatcher.AddListener( "CLICK" , onClick );
			toEnglishButton.dispatcher.AddListener( "CLICK" , onClick );
			toFrancaisButton.dispatcher.AddListener( "CLICK" , onClick );
		}
		
		public void onClick (IEvent evt)
		{
			string buttonName = (string) evt.data;
			dispatcher.Dispatch( LanguageView.BUTTON_CLICKED , buttonName );
		}
		
		void LateUpdate()
		{
			selected_Langbutton();
		}
		
		/// <summary>
		/// All four statuses are cleared before one is set, so at most one button looks selected,
		/// and an index outside 1 to 4 leaves none selected.
		/// </summary>
		void selected_Langbutton()
		{
			toNederlandsButton.button_status = false;
			toDeutschButton.button_status = false;
			toEnglishButton.button_status = false;
			toFrancaisButton.button_status = false;
			

			switch ( langButtonIndex )
			{
				case 4:
				toFrancaisButton.button_status = true;
				break;
				
				case 3:
				toEnglishButton.button_status = true;
				break;
				
				case 2:
				toDeutschButton.button_status = true;
				break;
				
				case 1:
				toNederlandsButton.button_status = true;
				break;
				
				default:
				break;
			}

		}
	}
}
