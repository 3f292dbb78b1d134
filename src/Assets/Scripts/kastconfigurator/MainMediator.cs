/*
 * Links the main menu view to the app's state, language and kast managers through dispatched
 * events. OnRegister subscribes to the view's click channel and to the context's app events, names
 * the menu buttons, registers them for translation and syncs the toggle highlights; OnRemove drops
 * the same subscriptions. Clicks become dispatched commands, and each state or mode change
 * rebuilds button visibility, tab labels and slider position from the state manager. Email result
 * events start timed coroutines that show a status for about five seconds and then reset it. The
 * play_arrow flag is shared by the step-1 hint and updateToggleButtonStates, and keeps the doors
 * highlight untouched until step 1 is first entered.
 */
using System.Collections;

using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

using System.Collections.Generic;


namespace kastconfigurator
{
	/// <summary>
	/// Holds no model of its own: every refresh reads stateManager and kastManager again, so the
	/// view always follows whatever those report at that moment.
	/// </summary>
	public class MainMediator : EventMediator
	{
		[Inject]
		public MainView view { get; set;}
		
		[Inject]
		public IStateManager stateManager { get; set;}
		
		[Inject]
		public ILanguageManager languageManager { get; set;}
		
		[Inject]
		public IKastManager kastManager { get; set;}

		/// <summary>
		/// Kept as fields so the same registered instances can be handed to emailVeld, which shows
		/// them when a send fails or the address is rejected.
		/// </summary>
		private TranslatableItemVO _item_emailInvalid;
		private TranslatableItemVO _item_emailFailed;
		/// <summary>
		/// Starts true and is cleared the first time step 1 is entered, because hint always returns
		/// false; while it is true updateToggleButtonStates leaves deurenButton.selected untouched.
		/// </summary>
		private bool play_arrow = true;
		
		/// <summary>
		/// Per-step local positions for the dimmer object, set when steps 1, 2 and 3 are entered.
		/// </summary>
		private Vector3 camSliderStap1 = KastConfiguratorConfig.camsliderHoogteStap1;
		private Vector3 camSliderStap2 = KastConfiguratorConfig.camsliderHoogteStap2;
		private Vector3 camSliderStap3 = KastConfiguratorConfig.camsliderHoogteStap3;
		
		/// <summary>
		/// stappenButton sits at _noBackPosition in step 1, where the back button is hidden, and
		/// moves to _withBackPosition in steps 2 and 3 to make room for the back button.
		/// </summary>
		private Vector3 _noBackPosition = new Vector3(20f, -10f, 0f);
		private Vector3 _withBackPosition = new Vector3(40f, -10f, 0f);

		public MainMediator()
		{
		}

		public override void OnRegister ()
		{
			// Clicks come from the view's own dispatcher, and app events from the context
			// dispatcher; every listener added here must be removed in OnRemove with the same
			// handler.
			view.dispatcher.AddListener("MAIN_BUTTON_CLICKED", onMainViewButtonClicked);
			dispatcher.AddListener("APP_STATE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener("EDIT_STATE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener("EDIT_MODE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener("KAST_MODEL_UPDATED", onkastManagerUpdate);
			dispatcher.AddListener("SHOW_KASTLIST_VIEW", onShowKastList);
			dispatcher.AddListener("HIDE_KASTLIST_VIEW", onHideKastList);
			dispatcher.AddListener("EMAIL_FAILED", onEmailFailed);
			dispatcher.AddListener("EMAIL_SUCCESS", onEmailSuccess);
			dispatcher.AddListener("EMAIL_INVALID", onEmailInvalid);
			view.init ();
			
		
			// These names also appear as cases in onMainViewButtonClicked, and later
			// renameRegisteredTranslatableItem calls change them, so the same button can lead to a
			// different command in each step.
			view.stappenButton.name		= "butStap3";
			view.firstTabButton.name	= "kastDraai";
			view.secondTabButton.name	= "kastZweef";
			view.thirdTabButton.name	= "kastOpen";
			
			// register translatable items
			languageManager.registerTranslatableItem( view.deurenButton);
			languageManager.registerTranslatableItem( view.matenButton);
			languageManager.registerTranslatableItem( view.lichtButton);
			languageManager.registerTranslatableItem( view.view3DButton);
			languageManager.registerTranslatableItem( view.lijstButton);
			languageManager.registerTranslatableItem( view.stappenButton);
			languageManager.registerTranslatableItem( view.firstTabButton);
			languageManager.registerTranslatableItem( view.secondTabButton);
			languageManager.registerTranslatableItem( view.thirdTabButton);
	
			view.emailVeld.name = "emailHint";
			languageManager.registerTranslatableItem(view.emailVeld);
			
			//Fail message
			_item_emailInvalid = new TranslatableItemVO(){ name="emailInvalidError", label="Ongeldig e-mailadres!"};
			languageManager.registerTranslatableItem(_item_emailInvalid);
			view.emailVeld.item_emailInvalid = _item_emailInvalid;
			
			_item_emailFailed = new TranslatableItemVO(){ name="emailFailedError", label="E-mail verzenden mislukt!"};
			languageManager.registerTranslatableItem(_item_emailFailed);
			view.emailVeld.item_emailFailed = _item_emailFailed;
			
			// perform first time update
			updateToggleButtonStates();
		}
		
		public override void OnRemove ()
		{
			view.dispatcher.RemoveListener("MAIN_BUTTON_CLICKED", onMainViewButtonClicked);
			dispatcher.RemoveListener("APP_STATE_CHANGE", onStateOrModeChange);
			dispatcher.RemoveListener("EDIT_STATE_CHANGE", onStateOrModeChange);
			dispatcher.RemoveListener("EDIT_MODE_CHANGE", onStateOrModeChange);
			dispatcher.RemoveListener("KAST_MODEL_UPDATED", onkastManagerUpdate);
			dispatcher.RemoveListener("SHOW_KASTLIST_VIEW", onShowKastList);
			dispatcher.RemoveListener("HIDE_KASTLIST_VIEW", onHideKastList);
			dispatcher.RemoveListener("EMAIL_FAILED", onEmailFailed);
			dispatcher.RemoveListener("EMAIL_SUCCESS", onEmailSuccess);
			dispatcher.RemoveListener("EMAIL_INVALID", onEmailInvalid);
		}
		
		
		/// <summary>
		/// The click payload must be a string: other types make the cast throw, while a null string
		/// reaches the default branch and is only logged.
		/// </summary>
		private void onMainViewButtonClicked(IEvent evt)
		{
			string clickedButtonName = (string)evt.data;

			// dispatch different commands depending on clicked menu-item
			switch(clickedButtonName)
			{
				// Each view toggle dispatches its command and then refreshes the highlights at
				// once from the state manager's flags.
				case "ToggleDeurenButton":
					dispatcher.Dispatch("TOGGLE_DEUREN");
					updateToggleButtonStates();
					break;
				case "ToggleMatenButton":
					dispatcher.Dispatch("TOGGLE_MATEN");
					updateToggleButtonStates();
					break;
				case "ToggleLichtButton":
					dispatcher.Dispatch("TOGGLE_LICHT");
					updateToggleButtonStates();
					break;
				case "Toggle3DViewButton":
					dispatcher.Dispatch("TOGGLE_3DVIEW");
					updateToggleButtonStates();
					break;
				case "ToggleLijstViewButton":
					// In step 1 the two height buttons swap visibility with the list, which
					// matches the listViewEnabled check in onStateOrModeChange; here the
					// highlights refresh before TOGGLE_LIJST is dispatched, not after.
					if(stateManager.currentAppState == "APPLICATION_STAP1_STATE")
					{
						view.byHeight200m.visible = !view.byHeight200m.visible;
						view.byHeight230m.visible = !view.byHeight230m.visible;
					}
						
					updateToggleButtonStates();
					dispatcher.Dispatch("TOGGLE_LIJST");
					break;
				
				// Each step is reached by two names: the Select button and the butStapN name that
				// stappenButton or backButton carries in the current state; nothing is dispatched
				// if that step is already active.
				case "SelectStap1Button":
				case "butStap1":
					if(stateManager.currentAppState != "APPLICATION_STAP1_STATE")
					{ 
						dispatcher.Dispatch("GOTO_STAP1_STATE");
					}
					break;
				case "SelectStap2Button":
				case "butStap2":
					if(stateManager.currentAppState != "APPLICATION_STAP2_STATE")
					{
						dispatcher.Dispatch("GOTO_STAP2_STATE");
					}
					break;
				case "SelectStap3Button":
				case "butStap3":
					if(stateManager.currentAppState != "APPLICATION_STAP3_STATE")
					{
						dispatcher.Dispatch("GOTO_STAP3_STATE");
					}
					break;
				case "butPrint":
					dispatcher.Dispatch("PRINT_BESTELLIJST");
					break;
				case "butEmail":
					// Sends the address typed into the email field as payload; the outcome returns
					// as EMAIL_SUCCESS, EMAIL_FAILED or EMAIL_INVALID.
					dispatcher.Dispatch("EMAIL_BESTELLIJST", view.emailVeld.emailAdresInput);
					break;
				// These three names are the step-1 tab labels, so each tab maps to its door-type
				// selection mode.
				case "kastOpen":
					dispatcher.Dispatch("GOTO_KIESKAST_MODE", "KIES_GEENDEUR_MODE");
					break;
				case "kastZweef":
					dispatcher.Dispatch("GOTO_KIESKAST_MODE", "KIES_ZWEEFDEUR_MODE");
					break;
				case "kastDraai":
					dispatcher.Dispatch("GOTO_KIESKAST_MODE", "KIES_DRAAIDEUR_MODE");
					break;
				// Step-2 tab names, set in onStateOrModeChange, each mapped to an edit mode.
				case "tabKastdelen":
					dispatcher.Dispatch("GOTO_EDIT_MODE", "EDIT_KASTDEEL_MODE");
					break;
				case "tabAccessoires":
					dispatcher.Dispatch("GOTO_EDIT_MODE", "EDIT_PLACEPARTS_MODE");
					break;
				case "tabVerlichting":
					dispatcher.Dispatch("GOTO_EDIT_MODE", "EDIT_VERLICHTING_MODE");
					break;
				case "tabUitvoeringen":
					dispatcher.Dispatch("GOTO_EDIT_MODE", "EDIT_DEUREN_MODE");
					break;
				case "tabGrepen":
					dispatcher.Dispatch("GOTO_EDIT_MODE", "EDIT_DEURGREPEN_MODE");
					break;
				case "tabSluitingen":
					dispatcher.Dispatch("GOTO_EDIT_MODE", "EDIT_DEURSLUITING_MODE");
					break;
				case "tabEmailen":
				case "ByEmailButton":
					dispatcher.Dispatch("GOTO_BESTEL_MODE", "BESTEL_EMAIL_MODE");
					break;
				case "tabPrinten":
				case "ByPrintButton":
					dispatcher.Dispatch("GOTO_BESTEL_MODE", "BESTEL_PRINT_MODE");
					break;
				// A height click only dispatches when the first kast has the other height, so
				// clicking the height already in use does nothing; e.g. famHeight 230 and
				// ByHeight200m dispatches with "ByHeight200m" as payload. Requires Kasten to hold
				// at least one kast.
				case "ByHeight200m":
					if(kastManager.totaalConfig.Kasten[0].famHeight == 230)
					{
						dispatcher.Dispatch("CHANGE_HEIGHT_KASTDEEL_CLICKED", evt.data);
					}
					break;
				case "ByHeight230m":
					if(kastManager.totaalConfig.Kasten[0].famHeight == 200)
					{
						dispatcher.Dispatch("CHANGE_HEIGHT_KASTDEEL_CLICKED", evt.data);
					}
					break;
				default:
					Debug.Log("MainMediator.onMainViewButtonClicked() :: UNKNOWN button clicked: " + clickedButtonName);
					break;
			}
		}
		
		/// <summary>
		/// Used for all three change events; the payload is ignored and the whole layout is rebuilt
		/// from stateManager, ending with a highlight refresh.
		/// </summary>
		private void onStateOrModeChange(IEvent evt)
		{
			switch(stateManager.currentAppState)
			{
				case "APPLICATION_START_STATE":
					view.deurenButton.visible = false;
					view.matenButton.visible = true;
					view.view3DButton.visible = false;
					view.lijstButton.visible = false;
					view.emailVeld.enabled = false;
					view.byEmailButton.visible = false;
					view.byPrintButton.visible = false;
					// An index of -1 leaves no step selected in the start state.
					view.setSelectedStap123Index(-1);
					
					view.stappenButton.visible = false;
					view.backButton.visible = false;
					
					view.dimmer.SetActive(false);
					view.CameraSlider.SetActive(false);
					break;
				case "APPLICATION_STAP1_STATE":
					view.setSelectedStap123Index(0);
					
					//hides stap1buttons, show stap2 buttons.
					languageManager.renameRegisteredTranslatableItem(view.stappenButton, "butStap2");
					view.emailVeld.enabled = false;
					view.byEmailButton.visible = false;
					view.byPrintButton.visible = false;
					
					//show the buttons
					view.stappenButton.visible = true;
					// Step 1 has no back button, so stappenButton takes the position without one.
					view.stappenButton.transform.localPosition = _noBackPosition;
					view.backButton.visible = false;
					
					view.dimmer.SetActive(true);
					view.byHeight200m.visible = true;
					view.byHeight230m.visible = true;
					view.CameraSlider.SetActive(true);
					view.dimmer.transform.localPosition = camSliderStap1;
					// The first time, play_arrow is true, so hint runs the doors animation and its
					// false result clears the flag; on later entries the flag stays false and the
					// hint is skipped.
					play_arrow =  play_arrow ? hint("TOGGLE_DEUREN", 3f) : play_arrow; 
					
					// Undoes the visibility set just above when the list view is on, since the
					// list and the height buttons are not shown together.
					if(stateManager.listViewEnabled)
					{
						
						view.byHeight200m.visible = false;
						view.byHeight230m.visible = false;
					}
					
					// set the right tab-buttons to show, select button that reflects the current mode
					languageManager.renameRegisteredTranslatableItem(view.firstTabButton, 	"kastDraai");
					languageManager.renameRegisteredTranslatableItem(view.secondTabButton,  "kastZweef");
					languageManager.renameRegisteredTranslatableItem(view.thirdTabButton, 	"kastOpen");
					// Select indexes 0, 1 and 2 match the kastDraai, kastZweef, kastOpen order
					// above; an unknown mode leaves the tabs as they were.
					switch(stateManager.kiesBasiskastMode)
					{
						case "KIES_GEENDEUR_MODE":
							view.showTabButtonsAndSelect(true, true, true, 2);
							break;
						case "KIES_ZWEEFDEUR_MODE":
							view.showTabButtonsAndSelect(true, true, true, 1);
							break;
						case "KIES_DRAAIDEUR_MODE":
							view.showTabButtonsAndSelect(true, true, true, 0);
							break;
					}
					
					// make all _visible_ buttons sure they are right lit or not lit
					view.deurenButton.visible = true;
					view.matenButton.visible = true;
					view.view3DButton.visible = true;
					view.lijstButton.visible = true;
					break;
				case "APPLICATION_STAP2_STATE":
					view.setSelectedStap123Index(1);
					
					view.emailVeld.enabled = false;
					view.byEmailButton.visible = false;
					view.byPrintButton.visible = false;
					
					// hides select2button, show select3button.
					languageManager.renameRegisteredTranslatableItem(view.stappenButton, "butStap3");
					
					//don't know why I need this, but needed....
					view.stappenButton.visible = true;
					view.stappenButton.transform.localPosition = _withBackPosition;
					
					//show back button
					view.backButton.visible = true;
					// Naming the back button butStap1 makes its click go to step 1 through the
					// click switch.
					view.backButton.name = "butStap1";
					
					view.deurenButton.visible = true;
					view.matenButton.visible = true;
					view.view3DButton.visible = true;
					view.lijstButton.visible = true;	
					
					view.byHeight200m.visible = false;
					view.byHeight230m.visible = false;
					view.CameraSlider.SetActive(true);
					view.dimmer.transform.localPosition = camSliderStap2;
					
					// Kasten with a zweefdeur type get two tabs, others three, and the index
					// selects the tab of the current mode; e.g. EDIT_DEURSLUITING_MODE selects 1
					// for zweefdeur and 2 otherwise. Door modes turn doors on and kast modes turn
					// them off, each dispatching TOGGLE_DEUREN only when the flag differs.
					switch(stateManager.currentMode)
					{
						case "EDIT_DEUREN_MODE":
							// Tab layout depends on the first kast's door type, not on activeKast.
							if(kastManager.totaalConfig.Kasten[0].deurType == "zweefdeur"){
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabUitvoeringen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabSluitingen");
								view.showTabButtonsAndSelect(true, true, false, 0);
							} else {
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton, 	"tabUitvoeringen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton,  "tabGrepen");
								languageManager.renameRegisteredTranslatableItem(view.thirdTabButton, 	"tabSluitingen");
								view.showTabButtonsAndSelect(true, true, true, 0);
							}
								
							if(!stateManager.deurenEnabled)
							{
								dispatcher.Dispatch("TOGGLE_DEUREN");
							}
							break;
						case "EDIT_DEURGREPEN_MODE":
							if(kastManager.totaalConfig.Kasten[0].deurType == "zweefdeur"){
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabUitvoeringen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabSluitingen");
								view.showTabButtonsAndSelect(true, true, false, 0);
							} else {
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton, 	"tabUitvoeringen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton,  "tabGrepen");
								languageManager.renameRegisteredTranslatableItem(view.thirdTabButton, 	"tabSluitingen");
								view.showTabButtonsAndSelect(true, true, true, 1);
							}
								
							if(!stateManager.deurenEnabled)
							{
								dispatcher.Dispatch("TOGGLE_DEUREN");
							}
							break;
						case "EDIT_DEURSLUITING_MODE":
							if(kastManager.totaalConfig.Kasten[0].deurType == "zweefdeur"){
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabUitvoeringen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabSluitingen");
								view.showTabButtonsAndSelect(true, true, false, 1);
							} else {
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton, 	"tabUitvoeringen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton,  "tabGrepen");
								languageManager.renameRegisteredTranslatableItem(view.thirdTabButton, 	"tabSluitingen");
								view.showTabButtonsAndSelect(true, true, true, 2);
							} 
							if(!stateManager.deurenEnabled) 
							{
								dispatcher.Dispatch("TOGGLE_DEUREN");
							}
							break;
						// Unlike the modes below, this one always shows the two-tab layout without
						// checking the door type.
						case "EDIT_KAST_MODE":
							languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabAccessoires");
							languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabVerlichting");
							view.showTabButtonsAndSelect(true, true, false, 0);
							if(stateManager.deurenEnabled)
							{
								dispatcher.Dispatch("TOGGLE_DEUREN");
							}
							break;
						case "EDIT_KASTDEEL_MODE":
							if(kastManager.totaalConfig.Kasten[0].deurType == "zweefdeur"){
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabAccessoires");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabVerlichting");
								view.showTabButtonsAndSelect(true, true, false, 0);
							} else {
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabKastdelen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabAccessoires");
								languageManager.renameRegisteredTranslatableItem(view.thirdTabButton, "tabVerlichting");
								view.showTabButtonsAndSelect(true, true, true, 0);
							}
							if(stateManager.deurenEnabled)
							{
								dispatcher.Dispatch("TOGGLE_DEUREN");
							}
							break;
						case "EDIT_PLACEPARTS_MODE":
						// Both part modes share one layout and select the accessoires tab.
						case "EDIT_PARTS_MODE":
							if(kastManager.totaalConfig.Kasten[0].deurType == "zweefdeur"){
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabAccessoires");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabVerlichting");
								view.showTabButtonsAndSelect(true, true, false, 0);
							} else {
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabKastdelen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabAccessoires");
								languageManager.renameRegisteredTranslatableItem(view.thirdTabButton, "tabVerlichting");
								view.showTabButtonsAndSelect(true, true, true, 1);
							}
							if(stateManager.deurenEnabled)
							{
								dispatcher.Dispatch("TOGGLE_DEUREN");
							}
							break;
						case "EDIT_VERLICHTING_MODE":
							if(kastManager.totaalConfig.Kasten[0].deurType == "zweefdeur"){
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabAccessoires");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabVerlichting");
								view.showTabButtonsAndSelect(true, true, false, 1);
							} else {
								languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabKastdelen");
								languageManager.renameRegisteredTranslatableItem(view.secondTabButton, "tabAccessoires");
								languageManager.renameRegisteredTranslatableItem(view.thirdTabButton, "tabVerlichting");
								view.showTabButtonsAndSelect(true, true, true, 2);
							}
							if(stateManager.deurenEnabled)
							{
								dispatcher.Dispatch("TOGGLE_DEUREN");
							}
							break;
						default:
							Debug.LogError("MainMediator.onStateOrModeChange() :: UNKNOWN Edit Mode! : " + stateManager.currentMode);
							// An unknown edit mode hides all three tabs with no selection.
							view.showTabButtonsAndSelect(false, false, false, -1);
							
							break;
					}
					break;
				// In step 3 the tab buttons get their labels but stay hidden; byEmailButton and
				// byPrintButton are the visible selectors.
				case "APPLICATION_STAP3_STATE":
					view.setSelectedStap123Index(2);
					
					languageManager.renameRegisteredTranslatableItem(view.firstTabButton,	"tabEmailen");
					languageManager.renameRegisteredTranslatableItem(view.secondTabButton,  "tabPrinten");
					
					view.deurenButton.visible = true;
					view.matenButton.visible = true;
					view.view3DButton.visible = true;
					view.lijstButton.visible = false;
					
					view.byEmailButton.visible = true;
					view.byPrintButton.visible = true;
					
					view.stappenButton.visible = true;
					view.stappenButton.transform.localPosition = _withBackPosition;
					
					//show back button
					view.backButton.visible = true;
					// The back button now leads to step 2.
					view.backButton.name = "butStap2";
					
					view.byHeight200m.visible = false;
					view.byHeight230m.visible = false;
					view.CameraSlider.SetActive(true);
					view.dimmer.transform.localPosition = camSliderStap3;
					
					switch(stateManager.currentBestelMode)
					{
						case "BESTEL_PRINT_MODE":
							// Renaming stappenButton to butPrint or butEmail makes its click
							// dispatch PRINT_BESTELLIJST or EMAIL_BESTELLIJST, and the email field
							// is enabled only in email mode.
							languageManager.renameRegisteredTranslatableItem(view.stappenButton, "butPrint");
							view.showTabButtonsAndSelect(false, false, false, 1);
							view.byPrintButton.selected = true;
							view.byEmailButton.selected = false;
							view.emailVeld.enabled = false;
							break;
						case "BESTEL_EMAIL_MODE":
							languageManager.renameRegisteredTranslatableItem(view.stappenButton, "butEmail");
							view.showTabButtonsAndSelect(false, false, false, 0);
							view.byPrintButton.selected = false;
							view.byEmailButton.selected = true;
							view.emailVeld.enabled = true;
							break;
						default:
							Debug.LogError("MainMediator.onStateOrModeChange() :: UNKNOWN Bestel Mode! : " + stateManager.currentBestelMode);
							break;
					}
					break;
				default:
					// An unknown app state hides the main buttons; the back button, tabs and
					// slider keep their last state.
					Debug.LogError("MainMediator.onStateOrModeChange() :: UNKNOWN App State! : " + stateManager.currentAppState);
					
					view.stappenButton.visible = false;
					view.deurenButton.visible = false;
					view.matenButton.visible = false;
					view.view3DButton.visible = false;
					view.lijstButton.visible = false;
					
					view.byEmailButton.visible = false;
					view.byPrintButton.visible = false;
					break;
			}

			// perform update to make sure enabled-status of toggle buttons is up to date
			updateToggleButtonStates();
		}
		
		
		private void onkastManagerUpdate(IEvent evt)
		{
			updateToggleButtonStates();
		}
		
		
		/// <summary>
		/// Registers only stappenButton, as the counterpart of unRegisterTranslatables.
		/// </summary>
		private void registerTranslatables()
		{
			// register translatable items
			languageManager.registerTranslatableItem( view.stappenButton);
		}
		
		
		private void unRegisterTranslatables()
		{
			// de-register translatable items
			languageManager.unRegisterTranslatableItem( view.stappenButton);
		}

		/// <summary>
		/// A negative activeKast falls back to 0; e.g. activeKast -1 with two kasten reads
		/// Kasten[0]. An empty list gives null and hides the doors button, as does the
		/// GEENDEUREN_TYPE door type.
		/// </summary>
		private void updateToggleButtonStates()
		{
			int index = kastManager.totaalConfig.activeKast >= 0 ? kastManager.totaalConfig.activeKast : 0;
			
			KastVO kast = kastManager.totaalConfig.Kasten.Count > 0 ? kastManager.totaalConfig.Kasten[index] : null;
			
			if(kast == null || kast.deurType == "GEENDEUREN_TYPE"	){
				view.deurenButton.visible = false;
			}
				else{
				view.deurenButton.visible = true;
				}
			// The height highlight follows the first kast only; any height other than 200, and an
			// empty list, select the 230 button.
			if(kastManager.totaalConfig.Kasten.Count > 0 && kastManager.totaalConfig.Kasten[0] != null && kastManager.totaalConfig.Kasten[0].famHeight == 200)
			{
				view.byHeight200m.selected = true;
				view.byHeight230m.selected = false;
			}
			else
			{
				view.byHeight200m.selected = false;
				view.byHeight230m.selected = true;
			}
			
			view.view3DButton.selected = stateManager.kast3DViewEnabled;
			
			view.matenButton.selected = stateManager.matenEnabled;
			
			view.lichtButton.selected = stateManager.lightEnabled;

			// Until the first step-1 hint has cleared play_arrow, the doors highlight keeps
			// whatever it had.
			if(!play_arrow)
			{
 				view.deurenButton.selected = stateManager.deurenEnabled;
			}
			
			view.lijstButton.selected = stateManager.listViewEnabled;
		}
		
		
		private void onShowKastList(IEvent evt)
		{
			// perform update to make sure enabled-status of toggle buttons is up to date
			updateToggleButtonStates();
		}
		
		
		private void onHideKastList(IEvent evt)
		{
			// perform update to make sure enabled-status of toggle buttons is up to date
			updateToggleButtonStates();
		}

		/// <summary>
		/// Each email result starts its own five-second coroutine, so the status shows without
		/// blocking the handler.
		/// </summary>
		private void onEmailSuccess(IEvent evt)
		{
			StartCoroutine(emSucces());
		}

		private void onEmailFailed(IEvent evt)
		{
			StartCoroutine(emFailed());
		}

		private void onEmailInvalid(IEvent evt)
		{
			StartCoroutine(emInvalid());
		}
		
		/// <summary>
		/// On success both error flags are cleared and both indicators are set to 1; after the
		/// delay everything returns to 0.
		/// </summary>
		private IEnumerator emSucces()
		{
			view.emailVeld.emailSendFailed = false;
			view.emailVeld.emailInvalid = false;
			view.emailSuc.selected = 1;
			view.emailVal.selected = 1;
			//Hint delay
			float timer = 0f;
			// yield return 0 waits one frame and deltaTime adds up the real time; at 60 frames per
			// second the loop runs about 300 frames.
			while(timer < 5f)
			{
				yield return 0;
				timer += Time.deltaTime;
			}//Hint delay
			view.emailVeld.emailSendFailed = false;
			view.emailVeld.emailInvalid = false;
			view.emailSuc.selected = 0;
			view.emailVal.selected = 0;
		}
		//Coroutine failed
		private IEnumerator emFailed()
		{
			view.emailVeld.emailSendFailed = true;
			view.emailSuc.selected = 2;
			//Hint delay
			float timer = 0f;
			while(timer < 5f)
			{
				yield return 0;
				timer += Time.deltaTime;
			}//Hint delay
			view.emailVeld.emailSendFailed = false;
			view.emailSuc.selected = 0;
		}

		/// <summary>
		/// An invalid address only changes emailVal and the invalid flag, and leaves the send
		/// indicator alone.
		/// </summary>
		private IEnumerator emInvalid()
		{
			view.emailVeld.emailInvalid = true;
			view.emailVal.selected = 2;
			//Hint delay
			float timer = 0f;
			while(timer < 5f)
			{
				yield return 0;
				timer += Time.deltaTime;
			}//Hint delay
			view.emailVeld.emailInvalid = false;
			view.emailVal.selected = 0;
		} 

		 /// <summary>
		 /// Only "TOGGLE_DEUREN" starts anything, and the method always returns false; the step-1
		 /// assignment relies on that to clear play_arrow after one run.
		 /// </summary>
		 public bool hint(string _name, float _sec = 3f){
		 	if(_name == "TOGGLE_DEUREN")
			{
		 		StartCoroutine(startToggleDeurenAnim(_sec));
			}
		 	return false;
		 }//hint()

		 /// <summary>
		 /// Turns the doors on if they are off, waits _delay seconds (3 by default from the step-1
		 /// call), turns them off again if still on, then toggles the measurements and refreshes
		 /// the highlights.
		 /// </summary>
		 private IEnumerator startToggleDeurenAnim(float _delay){
			//Als de deuren niet enabled zijn, schakelt die dit droog in en uit.
		 	if(stateManager.deurenEnabled == false){
		 		dispatcher.Dispatch("TOGGLE_DEUREN");
			}
		 	
			//Hint delay
			float timer = 0f;
			while(timer < _delay)
			{
				yield return 0;
				timer += Time.deltaTime;
			}//Hint delay
			
			if(stateManager.deurenEnabled)
			{
				dispatcher.Dispatch("TOGGLE_DEUREN");
			}

			// TOGGLE_MATEN is dispatched without checking matenEnabled, so it flips whatever state
			// the measurements had.
			dispatcher.Dispatch("TOGGLE_MATEN");
			updateToggleButtonStates();
		 } //startToggleDeurenAnim()
	} //class
}
