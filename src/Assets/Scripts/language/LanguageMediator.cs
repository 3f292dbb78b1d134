/*
 * Connects the language buttons to the language manager in both directions. A click from
 * LanguageView arrives with the button's name and becomes a SET_LANGUAGE event carrying the
 * matching locale code. When the manager then reports LANGUAGE_UPDATE, the current locale is
 * mapped back to the button index the view marks as selected.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	public class LanguageMediator : EventMediator
	{
		[Inject] public LanguageView view { get; set; }
		[Inject] public ILanguageManager languageManager { get; set; }
		
		public override void OnRegister()
		{
			// LISTEN TO THE VIEW (-> commands):
			view.dispatcher.AddListener(LanguageView.BUTTON_CLICKED, onLanguageButtonClicked);
			
			// LISTEN TO THE MODEL:
			dispatcher.AddListener( "LANGUAGE_UPDATE", onLanguageUpdate );
			
			// INITIALIZE VIEW:
			view.init();
		}
		
		public override void OnRemove()
		{
			// UNLISTEN TO THE VIEW:
			view.dispatcher.RemoveListener(LanguageView.BUTTON_CLICKED, onLanguageButtonClicked);
			
			// UNLISTEN TO THE MODEL:
			dispatcher.RemoveListener( "LANGUAGE_UPDATE", onLanguageUpdate );
		}
		
		/*====================================================================*/
		// RECIEVE "LANGUAGE BUTTON IS CLICKED" FROM LANGUAGE VIEW:
		/*====================================================================*/
		private void onLanguageButtonClicked( IEvent evt )
		{
			// Each of the four button names maps to one locale; any other name is only logged and
			// changes nothing.
			string buttonName = (string) evt.data;
			
			switch ( buttonName )
			{
				case "LangNederlandsButton":
					dispatcher.Dispatch( "SET_LANGUAGE" , "nl_NL" );
					break;
				case "LangDeutschButton":
					dispatcher.Dispatch( "SET_LANGUAGE" , "de_DE" );
				break;
				case "LangEnglishButton":
					dispatcher.Dispatch( "SET_LANGUAGE" , "en_UK" );
				break;
				case "LangFrancaisButton":
					dispatcher.Dispatch( "SET_LANGUAGE" , "fr_FR" );
				break;
				default:
					Debug.Log("LanguageMediator.onLanguageButtonClicked() :: UNKNOWN button clicked: " + buttonName );
				break;
			}
		}
		
		/*====================================================================*/
		// RECIEVE "LANGUAGE IS UPDATED" FROM LANGUAGE MANAGER:
		/*====================================================================*/
		private void onLanguageUpdate( IEvent evt )
		{
			// Indices 1 to 4 follow the button order in LanguageView's switch; an unrecognised
			// locale leaves the current index unchanged.
			switch ( languageManager.currentLanguage )
			{
				case "nl_NL":
					view.langButtonIndex = 1;
					break;
				
				case "de_DE":
					view.langButtonIndex = 2;
					break;
				
				case "en_UK":
					view.langButtonIndex = 3;
					break;
				
				case "fr_FR":
					view.langButtonIndex = 4;
					break;
				
				default:
					break;
			}
		}
	}
}
