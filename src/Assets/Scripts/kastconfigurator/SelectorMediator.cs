/*
 * Drives a selector bar of thumbnails for building a kast configuration. When registered it resets
 * the app state to the start state, listens for button clicks from the view and for state, mode
 * and model events on the shared dispatcher, and initialises the view. A state or mode change, or
 * a model update in some kast modes, rebuilds the shared selectables list with one of the init
 * filters over partsManager.allParts or kastManager.basisConfigs. It then passes the list to the
 * view, picks an active item and re-registers the view's translatable items. A click either
 * scrolls the view or turns the clicked slot into an index into selectables, then stores a config
 * or selected part and dispatches follow-up events depending on app state, state and mode.
 * showActiveSelectable then highlights the thumbnails whose id matches the selection.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	////////////////////////////////////////////////////////////////////////////////////////////
	////////////////////////////////////////////////////////////////////////////////////////////
	public class SelectorMediator : EventMediator 
	{
		[Inject]
		public SelectorView view{get;set;}

		[Inject]
		public IKastManager kastManager{ get; set; }

		[Inject]
		public IPartsManager partsManager{ get; set; }

		[Inject]
		public IStateManager stateManager{ get; set; }

		[Inject]
		public ILanguageManager languageManager{ get; set; }

		public KastOnderdeelVO[] selectParts;
		
		/// <summary>
		/// Items shown in the selector bar, rebuilt in place by the init methods. A click indexes
		/// into it as slot id plus view.selectPosition, so it has to match what was last passed to
		/// view.updateSelections.
		/// </summary>
		List<ISelectableVO> selectables;
	
		////////////////////////////////////////////////////////////////////////////////////////
		public SelectorMediator ()
		{
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		public override void OnRegister()
		{
			// Each registration resets the app state to the start state, so the state-dependent
			// branches below do nothing until the app moves to STAP1 or STAP2.
			stateManager.currentAppState = "APPLICATION_START_STATE";

			// Clicks come from the view's own dispatcher, while state, mode and model events come
			// from the context dispatcher; OnRemove removes the same five listeners.
			view.dispatcher.AddListener("SELECTOR_BUTTON_CLICKED", onSelectorButtonClicked);
			dispatcher.AddListener("EDIT_MODE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener("EDIT_STATE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener("APP_STATE_CHANGE", onStateOrModeChange);
			dispatcher.AddListener("KAST_MODEL_UPDATED", onkastModelUpdate);

			// leeg de selectables
			selectables = new List<ISelectableVO>();
			
			// initialiseer de view
			view.init();
		}

		////////////////////////////////////////////////////////////////////////////////////////
		public override void OnRemove()
		{
			// Removes exactly the listeners added in OnRegister, on the same dispatchers.
			view.dispatcher.RemoveListener("SELECTOR_BUTTON_CLICKED",onSelectorButtonClicked);
			dispatcher.RemoveListener("EDIT_MODE_CHANGE",onStateOrModeChange);  
			dispatcher.RemoveListener("EDIT_STATE_CHANGE",onStateOrModeChange);  
			dispatcher.RemoveListener("APP_STATE_CHANGE",onStateOrModeChange);  
			dispatcher.RemoveListener("KAST_MODEL_UPDATED", onkastModelUpdate);
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////////////////////
		private void onSelectorButtonClicked(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
		{
			// get the value of the button component
			string name = (string)evt.data;

			// gebruikt bij het select-en of navigeren in de selector-lijst
			int index = 0;
			// The event data is the name of the clicked button object. The two arrow names only
			// shift the visible window; any other name is treated as a thumbnail slot.
			switch(name)
			{
				case "LeftArrowButton":
					// selectPosition is the offset of the first visible slot within selectables,
					// and it is changed here without a range check.
					view.selectPosition--;
					break;
				
				case "RightArrowButton":
					view.selectPosition++;
					break;
				
				default:
					// The button is looked up by name under a fixed scene path, and its
					// ButtonComponent id is the slot number. Example: slot id "2" with
					// selectPosition 3 gives index 5. If the object or component is missing, the
					// error is logged and index stays 0, so the code below acts on the first
					// selectable.
					GameObject bcGO = GameObject.Find("ViewGO/SelectorView/SelectorBarButtons/" + name);
					ButtonComponent bc = bcGO != null ? bcGO.GetComponent<ButtonComponent>() : null;
					if (bc!=null)
					{
						index = int.Parse(bc.id) + view.selectPosition;
					}
					else
					{
						Debug.LogError ("buttonComponent: " + name + " niet gevonden in scene");
					}
					
					// Als er in het selector nog geselecteerd kan worden, dan doen we dat uiteraard 
					// maar dat hangt ook van de state en mode af
					switch (stateManager.currentAppState)
					{
						case "APPLICATION_STAP1_STATE":
							// In step 1 the selectables are TotaalVO base configurations. A clone
							// of the chosen one becomes the current config, not the stored entry
							// itself, and then the kast model and camera are updated.
							if (index<selectables.Count)
							{
								// maak een nieuwe totaal object aan en stop deze in het model
								kastManager.totaalConfig = (selectables[index] as TotaalVO).Clone();

								// update the kast
								dispatcher.Dispatch("UPDATE_KAST_MODEL");
								dispatcher.Dispatch("SET_CAMERA_POSITION");
							}
							break;
						
						case "APPLICATION_STAP2_STATE":
							// In step 2 the clicked part becomes selectedPart when the index is in
							// range. An index past the end keeps the previous selection, and the
							// mode handling below still runs.
							if (index<selectables.Count) partsManager.selectedPart = selectables[index] as IPartVO;
							switch (stateManager.currentState)
							{
								case "EDIT_KAST_PARTS_STATE":
									switch (stateManager.currentMode)
									{
										// Picking a part while editing the whole kast switches to
										// placing mode. The EDIT_MODE_CHANGE dispatched here
										// reaches onStateOrModeChange, which rebuilds the list for
										// the new mode.
										case "EDIT_KAST_MODE":
											stateManager.currentMode = "EDIT_PLACEPARTS_MODE";
											dispatcher.Dispatch("EDIT_MODE_CHANGE");
											break;
										
										case "EDIT_KASTDEEL_MODE":
											// Both are set to -1 before SELECT_PART_CLICKED; in
											// this mediator a negative activeKast is read as kast
											// 0.
											kastManager.totaalConfig.activeKast = -1;
											kastManager.totaalConfig.activeKastdeel = -1;
											dispatcher.Dispatch("SELECT_PART_CLICKED");
											break;
										
										case "EDIT_PLACEPARTS_MODE":
											dispatcher.Dispatch("SELECT_PART_CLICKED");
											break;
											
										case "EDIT_VERLICHTING_MODE":
											dispatcher.Dispatch("SELECT_LIGHT_CLICKED");
											break;
											
										default:
											break;
									}
									break;
								
								case "EDIT_KAST_DEUREN_STATE":
									switch (stateManager.currentMode)
									{
										case "EDIT_DEUREN_MODE":
											// deuren kan je eigenlijk niet selecten in deze modus.
											// dwz anders dan via de groepen in de 3d kast zelf
											break;
										
										case "EDIT_DEURGREPEN_MODE":
											dispatcher.Dispatch("SWITCH_DEURGREEP_CLICKED");
											break;
										
										case "EDIT_DEURSLUITING_MODE":
											dispatcher.Dispatch("SWITCH_DEURSLUITING_CLICKED");
											break;
										
										case "EDIT_KASTDEEL_MODE":
											// From kastdeel mode, the type of the part just
											// selected picks the door sub-mode: greep goes to
											// handles, sluiting to closures, anything else to
											// doors. selectedPart is dereferenced here, so it must
											// already be set if the clicked index was out of
											// range.
											switch (partsManager.selectedPart.type)
											{
												case "greep":
													stateManager.currentMode = "EDIT_DEURGREPEN_MODE";
													break;
												case "sluiting":
													stateManager.currentMode = "EDIT_DEURSLUITING_MODE";
													break;
												default:
													stateManager.currentMode = "EDIT_DEUREN_MODE";
													break;
											}

											dispatcher.Dispatch("EDIT_MODE_CHANGE");
											break;

										default:
											break;
									}
									break;
								
								default:
									break;									
							}
							break;
					}
					break;
			}
			// Runs after every click, arrow scrolling included, so the highlight is redrawn for
			// whichever selector items are present.
			showActiveSelectable();
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void onkastModelUpdate()
		{
			// Only step 2 rebuilds on model updates, and only in the kast and kastdeel modes of
			// the parts state. Those lists depend on the current kast contents, such as widths,
			// corner flags and height.
			switch (stateManager.currentAppState)
			{
				case "APPLICATION_START_STATE":
				case "APPLICATION_STAP1_STATE":
					break;
				
				case "APPLICATION_STAP2_STATE":
					switch (stateManager.currentState)
					{
						case "EDIT_KAST_PARTS_STATE":
							if (stateManager.currentMode == "EDIT_KAST_MODE")
							{
								initPossibleParts("KastOnderdeel", "KastDeel");

								// Registration is dropped before updateSelections and redone after
								// it. registerTranslatables then goes over whatever the view has
								// put into translatableSelectorItems for the new list.
								unregisterTranslatables();
								view.updateSelections(selectables);
								setActiveSelectable();
								registerTranslatables();
							}
							else if (stateManager.currentMode == "EDIT_KASTDEEL_MODE" && kastManager.totaalConfig.Kasten[0].deurType != "zweefdeur")
							{
								// In kastdeel mode the list is rebuilt only when the first kast is
								// not a zweefdeur; with sliding doors the previous list stays.
								initKastdelen();
									
								unregisterTranslatables();
								view.updateSelections(selectables);
								setActiveSelectable();
								registerTranslatables();
							}
							break;
							
						default:
							break;
					}
					break;
					
				case "APPLICATION_STAP3_STATE":
					break;
			}
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void onStateOrModeChange(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
		{
			// Step 1 lists base configurations for the chosen door type, and step 2 picks a part
			// filter from the current mode. Both then push the list to the view with the same
			// unregister, update, select, register sequence.
			switch(stateManager.currentAppState)
			{
				case "APPLICATION_START_STATE":
					break;

				
				case "APPLICATION_STAP1_STATE":
					// The basiskast mode maps to the deurType of the first kast in each base
					// config. An unknown mode is logged and leaves the previous selectables in
					// place, which are still pushed to the view.
					switch (stateManager.kiesBasiskastMode)
					{
						case "KIES_DRAAIDEUR_MODE":
							initBasiskasten("draaideur");
							break;
				
						case "KIES_ZWEEFDEUR_MODE":
							initBasiskasten("zweefdeur");
							break;
				
						case "KIES_GEENDEUR_MODE":
							initBasiskasten("GEENDEUREN_TYPE");
							break;
						
						default:
							Debug.Log("mode zonder actie in selectormediator: " + stateManager.kiesBasiskastMode);
							break;
					}
					
					unregisterTranslatables();
					view.updateSelections(selectables);
					setActiveSelectable();
					registerTranslatables();
					break;
				
				case "APPLICATION_STAP2_STATE":
					switch (stateManager.currentMode)
					{
						case "EDIT_DEUREN_MODE":
							initKastdeuren();
							break;
					
						case "EDIT_DEURGREPEN_MODE":
							initGrepen();
							break;
						
						case "EDIT_DEURSLUITING_MODE":
							initSluiting(kastManager.totaalConfig.Kasten[0].deurType);
							break;

						case "EDIT_KASTDEEL_MODE":
							// Kastdeel mode uses the kastdeel filter unless the first kast has
							// sliding doors; in that case it uses the general parts filter.
							if (kastManager.totaalConfig.Kasten[0].deurType != "zweefdeur")
							{
								initKastdelen();
							}
							else
							{
								initPossibleParts("KastOnderdeel", "KastDeel");
							}
							break;

						case "EDIT_KAST_MODE":
						case "EDIT_PLACEPARTS_MODE":
							initPossibleParts("KastOnderdeel", "KastDeel");
							break;
						
						case "EDIT_PARTS_MODE":
							initPossibleParts("KastOnderdeel", "KastDeel");
							break;
						
						case "EDIT_VERLICHTING_MODE":
							initVerlichting();
							break;
						
						default:
							Debug.Log("mode zonder actie in selectormediator: " + stateManager.currentMode);
							break;
					}

					unregisterTranslatables();
					view.updateSelections(selectables);
					setActiveSelectable();
					registerTranslatables();
					
					break;
				
				case "APPLICATION_STAP3_STATE":
					break;
				
				default:
					Debug.LogError("MainMediator.onStateOrModeChange() :: UNKNOWN App State! : " + stateManager.currentAppState );
					break;
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		private void unregisterTranslatables()
		{
			// Each translatable item the view holds is removed from the language manager, and the
			// view's list is then emptied, so registerTranslatables sees only items added
			// afterwards. An empty list skips everything.
			int nTotal = view.translatableSelectorItems.Count;
			if (nTotal!=0)
			{
				int unregistered = 0;

				// unregister the existing items
				string logString = "SelectorMediator.unregisterTranslatables() :: unregistering " + nTotal.ToString() + " items... ";
				foreach (ITranslatable si in view.translatableSelectorItems)
				{
					languageManager.unRegisterTranslatableItem(si);
					unregistered ++;
				}
				view.translatableSelectorItems.Clear();
				
				logString += (nTotal-unregistered > 0 ? "FAILED!  " : "SUCCESS!  ");
				logString += (nTotal-unregistered).ToString() + " items remaining.";
			}
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void registerTranslatables()
		{
			// Registers every item currently in the view's translatable list with the language
			// manager. It is called right after updateSelections, so those are the new selector
			// items.
			int nTotal = view.translatableSelectorItems.Count;
			int registered = 0;
			string logString = "SelectorMediator.unregisterTranslatables() :: registering " + nTotal.ToString() + " items... ";
			foreach (ITranslatable si in view.translatableSelectorItems)
			{
				languageManager.registerTranslatableItem(si);
				registered ++;
			}
			
			logString += (nTotal-registered > 0 ? "FAILED!  " : "SUCCESS!  ");
			logString += registered.ToString() + " items registered.";
		}

		////////////////////////////////////////////////////////////////////////////////////////
		private void initPossibleParts(string filterVO, string filterParentCat)
		{

			// Filters all known parts down to those matching the given vo and parent category that
			// fit the widths present in the current configuration, then resets scrolling.
			selectables.Clear();
			
			// A negative activeKast means kast 0. type ends up as zweefdeur only when that kast
			// exists and has sliding doors; otherwise it is draaideur, since both branches
			// overwrite the initial value.
			int kastNum = kastManager.totaalConfig.activeKast>=0 ? kastManager.totaalConfig.activeKast : 0;
			KastVO kast = kastManager.totaalConfig.Kasten.Count>0 ? kastManager.totaalConfig.Kasten[kastNum] : null;
			string type = "GEENDEUREN_TYPE";
			
			if (kast!=null && kast.deurType=="zweefdeur")
			{
				type = "zweefdeur";
			}
			else
			{
				type = "draaideur";
			}
                        
            // bepaal eerst het maximale deur-type aan de hand van de kasten, op basis van de kastdelen waaruit de kasten bestaan.
			bool has50 = false;
			bool has75 = false;
			bool has100 = false;
			
			foreach(KastVO kastje in kastManager.totaalConfig.Kasten)
			{
				foreach(KastDeelVO kastdeel in kastje.kastdelen)
				{
					if (kastdeel.famWidth==50)
					{
						has50 = true;
					}
					if (kastdeel.famWidth==75)
					{
						has75 = true;
					}
					if (kastdeel.famWidth==100)
					{
						has100 = true;
					}
				}
			}
			
			// famMaxWidth is the largest width found. Example: kastdelen of 50 and 75 give 75, so
			// parts of width 100 are rejected below. If no width was flagged it stays 0.
			int famMaxWidth = 0;
			
			if (has100) famMaxWidth = 100;
			else if (has75) famMaxWidth = 75;
			else if (has50) famMaxWidth = 50;

			
			// van alle parts willen we photos in het selector element hebben
			foreach (KeyValuePair<string, IPartVO> part in partsManager.allParts)
			{
				// The rules form one else-if chain, so the first matching rule decides. A
				// configuration without any 50, 75 or 100 kastdeel lists nothing.
				bool select = true;
				
				if (has50 == false && has75 == false && has100 == false)
				{
					select = false;
				}
				else if (part.Value.vo!=filterVO)
				{
					select=false;
				}
				else if (part.Value.parentCat != filterParentCat)
				{
					select = false;
				}
				else if (part.Value.logic == "virtual")
				{
					select = false;
				}
				else if (part.Value.famWidth>famMaxWidth)
				{
					select = false;
				}
				else if (part.Value.type == "beslag")
				{
					select = false;
				}
				else if (filterVO == "KastDeur")
				{
					select = false;
				}
				else 	if (stateManager.currentMode == "EDIT_DEURGREPEN_MODE" && part.Value.type!="greep")
				{
					select = false;
				}
				else 	if (stateManager.currentMode == "EDIT_DEURSLUITING_MODE" && part.Value.type!="sluiting")
				{
					select = false;
				}
				else if (type == "zweefdeur" && has50==false)
				{
					// liefst uitsluiten van
					// 50, zonder mand, 1 smallBox
					if (part.Value.type == "mand_85" || part.Value.type == "mand_180" || part.Value.type == "mand_schoenen")
					{
						select = false;
					}
				}
				else if (part.Value.famWidth == 50  && has50 == false)
				{
					// select altijd de grotere maten
					select = false;
					
					// tenzij het een fix kastdeel tbv een 75er is
					if (part.Value.logic == "fitInBigger")
					{
						select = true;
					}
				}
				else if (part.Value.famWidth == 75  && has75 == false)
				{
					// select alleen de parts die je kunt gebruiken om een 50 te maken
					if (part.Value.logic != "fitInBigger")
					{
						select = false;
					}
				}
				else if (part.Value.famWidth == 100 && has100 == false)
				{
					// select nooit grote kastdelen als er geen kastdeel 100 bestaat
					select = false;
				}
				
				// specials
				if (part.Value.logic == "autoFit")
				{
					// als er al 1 bijzonder deel is geplaatst, dan laten we geen andere toe in dezelfde kast
					if (selectables.Find( item => (item as IPartVO).type == part.Value.type) != null)
					{
						select = false;
					}
				}
				else if (part.Value.id == "Legplank_Hoekkast")
				{
					select = false;
				}
				else if (select == true)  // optimalisatie om onderstaande code niet te doen als al uitgesloten
				{
					// A part with a positive famHeight counts as a duplicate when a listed item
					// has the same type, width and uitvoering. Only the first such variant met
					// while iterating allParts is kept.
					if ( part.Value.famHeight>0
					      && selectables.Find( item => (item as IPartVO).type==part.Value.type && (item as IPartVO).famWidth==part.Value.famWidth && (item as IPartVO).uitvoering==part.Value.uitvoering) != null)
						{
							select = false;
						}
				}
				// overnemen in de parts
				if (select)
				{
					selectables.Add(part.Value as ISelectableVO);
				}
			}
			
			// Scrolling restarts at the first slot of the new list.
			view.selectPosition = 0;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void initBasiskasten(string kastType)
		{
			// Lists every base configuration whose first kast has the given deurType;
			// selectPosition is not reset here.
			selectables.Clear();

			foreach (TotaalVO totaal in kastManager.basisConfigs.Values)
			{
				if (totaal.Kasten[0].deurType == kastType)
				{
					selectables.Add(totaal);
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		private void initKastdelen()
		{
			selectables.Clear();
			// Only kastdelen with the same famHeight as the first kast are listed, and they must
			// also not be doNotSelect, must have vo KastDeel and must not be aanbouw. 75-wide
			// parts are hidden for draaideur kasts, and a corner part is hidden once that corner
			// is already in the config.
			int kastHeight = kastManager.totaalConfig.Kasten[0].famHeight;
			// van alle parts willen we photos in het selector element hebben
			foreach (KeyValuePair<string, IPartVO> part in partsManager.allParts)
			{
				bool select = true;
				
				if (part.Value.logic == "doNotSelect")			  			// komt niet in de keuzelijst
				{
					select = false;
				}

				if (part.Value.vo!="KastDeel")				  // att: dit komt niet van de server als vo (moet eigenlijk kastdeel zijn
				{
					select = false;
				}

				if (part.Value.type == "aanbouw")  // kastdelen vervangen niet tegen kasten; die selecteer ik handmatig.
				{
					select = false;
				}

				if (part.Value.famHeight != kastHeight)
				{
					select = false;
				}
				
				if (part.Value.famWidth == 75  && kastManager.totaalConfig.Kasten[0].deurType == "draaideur")
				{
					select = false;
				}
				
				if (part.Value.type == "hoeklinks" && kastManager.totaalConfig.hoekLinks == true)
				{
					select = false;
				}
				if (part.Value.type == "hoekrechts" && kastManager.totaalConfig.hoekRechts == true)
				{
					select = false;
				}

				// Unlike in initPossibleParts, every check here runs on its own. This last one
				// keeps a single entry per type and width pair: the first one met.
				if (selectables.Find( item => ((item as IPartVO).type==part.Value.type && (item as IPartVO).famWidth==part.Value.famWidth)) != null)
				{
					select = false;
				}
				

				// overnemen in de parts
				if (select)
				{
					selectables.Add(part.Value as ISelectableVO);
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		private void initVerlichting()
		{
			// Every listed item has type verlichting, so once one is added all later lights match
			// it; the list holds at most one entry.
			selectables.Clear();

			foreach (KeyValuePair<string, IPartVO> part in partsManager.allParts)
			{
				bool select = true;
				
				if (part.Value.type != "verlichting") 
				{
					select = false;
				}

				if (selectables.Find( item => (item as IPartVO).type==part.Value.type) != null)
				{
					select = false;
				}
				
				if (select)
				{
					selectables.Add(part.Value as ISelectableVO);
				}
			}
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void initSluiting(string deurType)
		{
			// Lists every sluiting part whose parentCat equals the door type passed in, which the
			// caller takes from the first kast's deurType. No duplicate filter applies.
			selectables.Clear();
						
			foreach (KeyValuePair<string, IPartVO> part in partsManager.allParts)
			{
				bool select = true;
				
				if (part.Value.type != "sluiting") 
				{
					select = false;
				}
				
				if (part.Value.parentCat != deurType) 
				{
					select = false;
				}
				
				if (select)
				{
					selectables.Add(part.Value as ISelectableVO);
				}
			}
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void initGrepen()
		{
			// Lists every greep part except virtual ones, with no duplicate check.
			selectables.Clear();

			foreach (KeyValuePair<string, IPartVO> part in partsManager.allParts)
			{
				bool select = true;
				
				if (part.Value.type != "greep") 
				{
					select = false;
				}

				if (part.Value.logic == "virtual") 
				{
					select = false;
				}

				if (select)
				{
					selectables.Add(part.Value as ISelectableVO);
				}
			}
		}	
	
		////////////////////////////////////////////////////////////////////////////////////////
		private void initKastdeuren()
		{
			selectables.Clear();

			// Same door type choice as in initPossibleParts. KastDeur parts of that type are then
			// listed, one per uitvoering, and scrolling is reset.
			int kastNum = kastManager.totaalConfig.activeKast>=0 ? kastManager.totaalConfig.activeKast : 0;
			KastVO kast = kastManager.totaalConfig.Kasten.Count>0 ? kastManager.totaalConfig.Kasten[kastNum] : null;
			string deurType = "GEENDEUREN_TYPE";
			
			if (kast!=null && kast.deurType=="zweefdeur")
			{
				deurType = "zweefdeur";
			}
			else
			{
				deurType = "draaideur";
			}

			// van alle parts willen we photos in het selector element hebben
			foreach (KeyValuePair<string, IPartVO> part in partsManager.allParts)
			{
				if (part.Value.vo == "KastDeur" &&
				    part.Value.type == deurType && 
				    selectables.Find(item => (item as IPartVO).type==part.Value.type && (item as IPartVO).uitvoering==part.Value.uitvoering) == null)
				{
					selectables.Add(part.Value as ISelectableVO);
				}
			}
			
			view.selectPosition = 0;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void setActiveSelectable()
		{
			// Decides which item counts as selected after a rebuild and then highlights it. With
			// an empty list nothing changes.
			KastVO kast = new KastVO();
			
			// kan alleen als er minimaal 1 selectable in kast zit ;-)
			if (selectables.Count>0)
			{
				TotaalVO totaal = kastManager.totaalConfig;
				int kastIndex = totaal.activeKast;
				if (kastIndex<0) kastIndex = 0;
				kast = kastManager.totaalConfig.Kasten[kastIndex];
			
				// als we nog geen geselecteerd deel hebben dan nemen we de eerste uit de lijst van selectables
				switch (stateManager.currentAppState)
				{
					// In step 1 the current config is kept only when it has kasten with kastdelen
					// and its id is among the listed base configs. Otherwise a base config is
					// loaded (a fixed draaideur base in draaideur mode, else the first listed
					// one), and the model and camera are updated.
					case "APPLICATION_STAP1_STATE":
						// als we nog geen deeltje geselecteerd hebben of het deeltje niet in de lijst met selectables voorkomt
						// dan hebben we een fout in het plannetje ;-)
						if (totaal.Kasten==null 
						    || totaal.Kasten[0].kastdelen.Count==0
						    || selectables.Exists(item => item.id == totaal.id) == false)
						{
							if (stateManager.kiesBasiskastMode == "KIES_DRAAIDEUR_MODE")
							{
								kastManager.totaalConfig = kastManager.getBasisConfig ("basiskast_draai_50x50_basis");
							}
							else
							{
								// selecteer de eerste
								kastManager.totaalConfig = kastManager.getBasisConfig (selectables[0].id);
							}

							dispatcher.Dispatch("UPDATE_KAST_MODEL");
							dispatcher.Dispatch("SET_CAMERA_POSITION");
						}
						else
						{
							// do nothing, keep the configuration
						}
						break;
					
					case "APPLICATION_STAP2_STATE":
						switch (stateManager.currentMode)
						{
							// Handles and closures take the selection from the kast itself.
							// greepType is used as a key into allParts, while sluitingType is used
							// directly as the part; null on the kast clears selectedPart.
							case "EDIT_DEURGREPEN_MODE":
								if (kast.greepType == null)
								{
									partsManager.selectedPart = null;
								}
								else
								{
									partsManager.selectedPart = partsManager.allParts[kast.greepType];
								}
								break;
							
							case "EDIT_DEURSLUITING_MODE":
								if (kast.sluitingType == null)
								{
									partsManager.selectedPart = null;
								}
								else
								{
									partsManager.selectedPart = kast.sluitingType;
								}
								break;
							
							default:
								// Other modes keep the current selectedPart if its id is still in
								// the new list, and otherwise fall back to the first listed item.
								if (partsManager.selectedPart == null || selectables.Exists(item => item.id == partsManager.selectedPart.id) == false)
								{
									partsManager.selectedPart = selectables[0] as IPartVO;
								}
								break;
						}
						break;
				}
				
				// markeer degene die selected is in de lijst
				showActiveSelectable();
			}
		}
		
		////////////////////////////////////////////////////////////////////////////////////////
		private void showActiveSelectable()
		{
			// lijst met alle selectable-items
			GameObject[] itemGameObjects = GameObject.FindGameObjectsWithTag("selectableItem");
			int itemGameObjects_activeIndex = 0;
	
			// Every scene object tagged selectableItem first has its highlight cleared. It is then
			// turned on when its id matches the current config in step 1, or selectedPart in step
			// 2; other app states leave all items off.
			foreach(GameObject item in itemGameObjects)
			{
				item.GetComponent<SelectorItem>().activeThumb = false;

				SelectorItem  sc = item.GetComponent<SelectorItem>();
				string scId = sc.id;

				// als het geselecteerde item (basiskast, kastdeel, kastdeur) gelijk is aan het active item, heighlight deze
				switch (stateManager.currentAppState)
				{
					case "APPLICATION_START_STATE":
						break;
					
					
					case "APPLICATION_STAP1_STATE":
						if (scId == kastManager.totaalConfig.id)
						{
							item.GetComponent<SelectorItem>().activeThumb = true;
						}
						break;
				
					case "APPLICATION_STAP2_STATE":
						switch (stateManager.currentMode)
						{
							// The named door and kastdeel modes and the default branch use the
							// same id match; a null selectedPart highlights nothing.
							case "EDIT_DEURGREPEN_MODE":
							case "EDIT_DEURSLUITING_MODE":
							case "EDIT_KASTDEEL_MODE":
								if (partsManager.selectedPart != null && scId == partsManager.selectedPart.id)
								{
									item.GetComponent<SelectorItem>().activeThumb = true;
									itemGameObjects_activeIndex = System.Array.IndexOf(itemGameObjects, item);
								}
								break;
						
							default:
								if (partsManager.selectedPart != null && scId == partsManager.selectedPart.id)
								{
									item.GetComponent<SelectorItem>().activeThumb = true;
									itemGameObjects_activeIndex = System.Array.IndexOf(itemGameObjects, item);
								}
								break;
						}
						break;
	
					case "APPLICATION_STAP3_STATE":
						break;
					
					default:
						break;
				}
			}
		}
	
	}
}
