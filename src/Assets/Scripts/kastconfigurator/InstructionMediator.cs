/*
 * Keeps the instruction panel's title, subtitle, instruction text and footer in step with the
 * app's state, mode and language. OnRegister subscribes to global events, prepares the view and
 * registers its text components with the language manager; OnRemove undoes both. On a state or
 * mode event, onStateOrModeChange reads the current app state from stateManager, and the edit or
 * bestel mode where that state uses one, then renames the registered items to new keys.
 * onLanguageUpdate rescales the TextMesh sizes for the chosen language. Showing the kast list
 * hides the whole panel, and hiding the list shows it again.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
	/// <summary>
	/// Each listener added in OnRegister is removed in OnRemove with the same handler reference, so
	/// a new subscription needs a matching removal.
	/// </summary>
	public class InstructionMediator : EventMediator
	{
		[Inject]
		public InstructionView view { get; set; }

		[Inject]
		public ILanguageManager languageManager { get; set; }

		[Inject]
		public IStateManager stateManager { get; set; }

		/// <summary>
		/// Per-language multipliers filled by onLanguageUpdate; as fields they start at 0, and a
		/// language code without a case leaves the last set values in place.
		/// </summary>
		float titelTextScale;
		float subtitelTextScale;
		float instructieTextScale;
		float titelLinespaceScale;
		float subtitelLinespaceScale;
		float instructieLinespaceScale;

		public override void OnRegister()
		{
			dispatcher.AddListener ("SHOW_KASTLIST_VIEW", onShowKastList);
			dispatcher.AddListener ("HIDE_KASTLIST_VIEW", onHideKastList);
			dispatcher.AddListener ("LANGUAGE_UPDATE", onLanguageUpdate);
			// The three state and mode events share one handler because it rereads the full state
			// from stateManager instead of using the event payload.
			dispatcher.AddListener ("APP_STATE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener ("EDIT_STATE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener ("EDIT_MODE_CHANGE", onStateOrModeChange);

			// view.init hides the footer and sets the capitalize flags before the items are
			// registered with the language manager.
			view.init ();
			registerTranslatables ();
		}

		
		public override void OnRemove()
		{
			dispatcher.RemoveListener ("SHOW_KASTLIST_VIEW", onShowKastList);
			dispatcher.RemoveListener ("HIDE_KASTLIST_VIEW", onHideKastList);
			dispatcher.RemoveListener ("LANGUAGE_UPDATE", onLanguageUpdate);
			dispatcher.RemoveListener ("APP_STATE_CHANGE", onStateOrModeChange);
			dispatcher.RemoveListener ("EDIT_STATE_CHANGE", onStateOrModeChange);
			dispatcher.RemoveListener ("EDIT_MODE_CHANGE", onStateOrModeChange);

			// Removes the same seven items that registerTranslatables adds, so a component added
			// to one list needs adding to the other.
			unRegisterTranslatables ();
		}


		private void registerTranslatables ()
		{
			// The names are assigned before registerTranslatableItem runs, so the items already
			// carry the step 2 door-edit names when registered; the STAP2 branch later passes
			// these same strings to renameRegisteredTranslatableItem.
			view.titelText.gameObject.name = "stap2Titel";
			view.subtitelText.gameObject.name = "stap2Toelichting";
			view.instructieText.gameObject.name = "stap2EditDeurUitvoeringInfo";

			languageManager.registerTranslatableItem (view.titelText);
			languageManager.registerTranslatableItem (view.subtitelText);
			languageManager.registerTranslatableItem (view.instructieText);
			// The footer items are registered here although only the STAP3 branch renames them;
			// the view's footerStap3 texts are not registered.
			languageManager.registerTranslatableItem (view.footerStap1TitelText);
			languageManager.registerTranslatableItem (view.footerStap1ToelichtingText);
			languageManager.registerTranslatableItem (view.footerStap2TitelText);
			languageManager.registerTranslatableItem (view.footerStap2ToelichtingText);
		}	

		private void unRegisterTranslatables ()
		{
			languageManager.unRegisterTranslatableItem (view.titelText);
			languageManager.unRegisterTranslatableItem (view.subtitelText);
			languageManager.unRegisterTranslatableItem (view.instructieText);
			languageManager.unRegisterTranslatableItem (view.footerStap1TitelText);
			languageManager.unRegisterTranslatableItem (view.footerStap1ToelichtingText);
			languageManager.unRegisterTranslatableItem (view.footerStap2TitelText);
			languageManager.unRegisterTranslatableItem (view.footerStap2ToelichtingText);
		}	


		private void onStateOrModeChange (IEvent evt)
		{
			// The state comes from stateManager, not from evt, so the outcome is the same
			// whichever of the three events fired.
			string currentState = stateManager.currentAppState;


			switch (currentState) 
			{
				// In the start state only the footer is hidden; the texts keep whatever keys they
				// had.
				case "APPLICATION_START_STATE":
					view.footerGO.SetActive(false);
					break;

				case "APPLICATION_STAP1_STATE":

					view.footerGO.SetActive(false);
					languageManager.renameRegisteredTranslatableItem(view.titelText, "stap1Titel");
					languageManager.renameRegisteredTranslatableItem(view.subtitelText, "stap1Toelichting");
					languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap1Info");
					// After the keys change, updateTexts flags the three main texts for newline
					// conversion and relayout.
					updateTexts();

					break;

				case "APPLICATION_STAP2_STATE":

					view.footerGO.SetActive(false);
					languageManager.renameRegisteredTranslatableItem(view.titelText, "stap2Titel");
					languageManager.renameRegisteredTranslatableItem(view.subtitelText, "stap2Toelichting");

					// Within step 2 the title and subtitle stay fixed while the instruction text
					// follows the edit mode; for example, EDIT_KAST_MODE selects
					// stap2EditKastInfo.
					string currentMode = stateManager.currentMode;
					switch (currentMode) 	// let op: switcht op kast als geheel. Bij nieuwe Kastdeel wordt dit niet getriggerd
					{
						case "EDIT_DEUREN_MODE":
							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap2EditDeurUitvoeringInfo");
							updateTexts ();
							break;
						case "EDIT_DEURGREPEN_MODE":
							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap2EditDeurGrepenInfo");
							updateTexts ();
							break;
						case "EDIT_DEURSLUITING_MODE":
							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap2EditDeurSluitingInfo");
							updateTexts ();
							break;
						case "EDIT_KAST_MODE":
							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap2EditKastInfo");
							updateTexts ();
							break;
						case "EDIT_KASTDEEL_MODE":
							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap2EditKastdeelInfo");
							updateTexts ();
							break;
						case "EDIT_PLACEPARTS_MODE":
							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap2EditKastdeelAccessoiresInfo");
							updateTexts ();
							break;
						case "EDIT_VERLICHTING_MODE":
							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap2EditVerlichtingInfo");
							updateTexts ();
							break;
						// EDIT_PARTS_MODE only relayouts, so instructieText keeps the key set by
						// the previous mode.
						case "EDIT_PARTS_MODE":
							updateTexts();
							break;
						// An unknown edit mode is logged and leaves instructieText unchanged,
						// although the title and subtitle have already been renamed above.
						default: 
							Debug.LogError ("InstructionMediator.onStateOrModeChange() :: UNKNOWN Edit Mode! : " + currentMode);
							break;

					}
					break;

				case "APPLICATION_STAP3_STATE":

					// Step 3 is the only state that shows the footer, and both footer steps are
					// renamed according to the bestel mode.
					view.footerGO.SetActive(true);

					string currentBestelMode = stateManager.currentBestelMode;

					switch (currentBestelMode)
					{
						// Print and email set the same title and subtitle keys and differ only in
						// the instruction and footer keys.
						case "BESTEL_PRINT_MODE":

							languageManager.renameRegisteredTranslatableItem(view.titelText, "stap3Titel");
							languageManager.renameRegisteredTranslatableItem(view.subtitelText, "stap3Toelichting");

							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap3PrintInfo");
							languageManager.renameRegisteredTranslatableItem(view.footerStap1TitelText, "stap3PrintStap1Titel");
							languageManager.renameRegisteredTranslatableItem(view.footerStap1ToelichtingText, "stap3PrintStap1Toelichting");
							languageManager.renameRegisteredTranslatableItem(view.footerStap2TitelText, "stap3PrintStap2Titel");
							languageManager.renameRegisteredTranslatableItem(view.footerStap2ToelichtingText, "stap3PrintStap2Toelichting"); 
							break;

						case "BESTEL_EMAIL_MODE":

							languageManager.renameRegisteredTranslatableItem(view.titelText, "stap3Titel");
							languageManager.renameRegisteredTranslatableItem(view.subtitelText, "stap3Toelichting");

							languageManager.renameRegisteredTranslatableItem(view.instructieText, "stap3EmailInfo");
							languageManager.renameRegisteredTranslatableItem(view.footerStap1TitelText, "stap3EmailStap1Titel");
							languageManager.renameRegisteredTranslatableItem(view.footerStap1ToelichtingText, "stap3EmailStap1Toelichting");
							languageManager.renameRegisteredTranslatableItem(view.footerStap2TitelText, "stap3EmailStap2Titel");
							languageManager.renameRegisteredTranslatableItem(view.footerStap2ToelichtingText, "stap3EmailStap2Toelichting");
							break;
						// An unknown bestel mode is logged and no text is renamed, but the footer
						// has already been made visible.
						default: 
							Debug.LogError ("InstructionMediator.onStateOrModeChange() :: UNKNOWN Bestel Mode! : " + currentBestelMode);
							break;


					}

					break;

				default: 
					// An unknown app state is only logged; footer visibility and texts stay
					// unchanged.
					Debug.LogError ("InstructionMediator.onStateOrModeChange() :: UNKNOWN App State! : " + currentState);
					break;

			}

		}


		private void onLanguageUpdate (IEvent evt)
		{
			// Only the title gets a per-language line spacing; a language with no case falls to
			// default and reuses the previous multipliers.
			switch (languageManager.currentLanguage) 
			{

				case "nl_NL":
					titelTextScale = 1f;			// strings 2 line/ 3 lines
					titelLinespaceScale = 1f;
					subtitelTextScale = 0.9f;		// strings 1 line/2lines
					instructieTextScale = 0.9f;		// strings 2 or 3 lines
					break;
				case "de_DE":
					titelTextScale = 0.82f;			// strings 2 line/ 3 lines
					titelLinespaceScale = 1f;
					subtitelTextScale = 0.9f;		// strings 1 line/2lines
					instructieTextScale = 0.9f;		// strings 2 or 3 lines
					break;
				case "en_UK":
					titelTextScale = 1f;			// strings 1 line/3 lines
					titelLinespaceScale = 1f;
					subtitelTextScale = 1f;		// strings 1 line/2lines
					instructieTextScale = 0.9f;		// strings 2 or 3 lines
					break;
				case "fr_FR":
					titelTextScale = 0.86f;			// strings 2 line/ 3 lines
					titelLinespaceScale = 1.2f;
					subtitelTextScale = 0.93f;		// strings 1 line/2lines
					instructieTextScale = 0.88f;	// strings 2 or 3 lines
					break;
				default: 
					break;
			}

			// The final size is multiplier times base size: a de_DE title gets 0.82 × 1.7 = 1.394,
			// and an fr_FR instruction text gets 0.88 × 2 = 1.76.
			view.titelText.GetComponent<TextMesh> ().characterSize = titelTextScale * 1.7f;
			// fr_FR gives 1.2 × 1.02 = 1.224; the other listed languages give 1.02.
			view.titelText.GetComponent<TextMesh> ().lineSpacing = titelLinespaceScale * 1.02f;
			view.subtitelText.GetComponent<TextMesh> ().characterSize = subtitelTextScale * 3f;
			view.instructieText.GetComponent<TextMesh> ().characterSize = instructieTextScale * 2f;

		}

		private void updateTexts ()
		{
			// Only the three main texts are flagged here; the footer texts are left as they are.
			view.titelText.ConvertNewLines = true;
			view.subtitelText.ConvertNewLines = true;
			view.instructieText.ConvertNewLines = true;
			view.titelText.NeedsLayout = true;
			view.subtitelText.NeedsLayout = true;
			view.instructieText.NeedsLayout = true;
		}


		private void onShowKastList (IEvent evt)
		{
			// The state and language handlers are dispatcher listeners and still run while the
			// panel is hidden, and none of them sets the panel's own active flag, so only the kast
			// list events toggle it.
			view.gameObject.SetActive (false);
		}

		private void onHideKastList (IEvent evt)
		{
			view.gameObject.SetActive (true);

		}
	}
}
