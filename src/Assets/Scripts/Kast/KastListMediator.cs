/*
 * Builds the cabinet parts list shown in KastListView and routes the view's edit clicks. On every
 * model update, and on entering STAP2, updateListItemsForView walks each kast in
 * kastManager.totaalConfig: its kastdelen, their left and right onderdelen, and the doors of the
 * kast's door type. It feeds each part to addListItem. addListItem turns a part into a ListItemVO,
 * counts repeated ids to work out set numbering and which instances add to the total price, and
 * keeps regular rows ahead of the greep, sluiting and beslag rows at the bottom. The finished
 * rows, total price and fixed labels go to the view in one call, and app state changes set the
 * view's visibility flags.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	public class KastListMediator : EventMediator
	{
		[Inject] public KastListView view { get; set; }
		[Inject] public IKastManager kastManager { get; set; }
		[Inject] public ILanguageManager languageManager { get; set; }
		[Inject] public IStateManager stateManager { get; set; }
		
		//KastList items
		private int _regularItemsCount;
		/// <summary>
		/// Sum of prijs over the rows whose showPrijs is true, so a part sold in sets of n is
		/// charged once per started set; reset to 0 on each rebuild.
		/// </summary>
		private decimal _totalPrice;
		/// <summary>
		/// Name and explanation labels registered with languageManager, keyed by item.key plus
		/// "Kort" or "Toelichting"; rows with the same key share one instance, and all are
		/// unregistered and cleared at the start of each rebuild.
		/// </summary>
		private Dictionary<string, ITranslatable> _translatableListItems; // Singletons!
		/// <summary>
		/// Fixed labels (prijs, prijsTotaal, prijsBTW, setsVan) registered once on the first
		/// rebuild and kept afterwards; addListItem reads the "prijs" entry for every row.
		/// </summary>
		private Dictionary<string, ITranslatable> _fixedTranslatableItems; // Singletons!
		/// <summary>
		/// Rows handed to the view; this same list instance is cleared and refilled on each
		/// rebuild, with regular rows first and special rows after them.
		/// </summary>
		private List<ListItemVO> _listItemsForView;
		/// <summary>
		/// Running count of rows per part id during one rebuild, used for set numbering, price
		/// counting and special set totals.
		/// </summary>
		private Dictionary<string, int> _countItemsForTotalPrice;
		
		/// <summary>
		/// One shared row per special part id (greep, sluiting, beslag), whose set count and
		/// subtotal grow as more instances of that id are met.
		/// </summary>
		private Dictionary<string, ListItemVO> _specialListItems;
		
		private ListItemVO _listItemVO;
		/// <summary>
		/// Last regular, non-indented row; indented rows that follow raise its nrGroupItems so the
		/// view can draw one box around the whole group.
		/// </summary>
		private ListItemVO _tmpGroupItemRef;
		
		public KastListMediator()
		{
		}
		
		/// <summary>
		/// Wires view, model and app events; the view is initialised last, after the listeners are
		/// in place.
		/// </summary>
		public override void OnRegister()
		{
			// LISTEN TO THE VIEW (-> commands):
			view.dispatcher.AddListener(KastListView.EDIT_CLICKED, onListEditClicked);
			
			// LISTEN TO THE MODEL:
			dispatcher.AddListener( "KAST_MODEL_UPDATED", onkastManagerUpdate );
			
			// LISTEN TO APP:
			dispatcher.AddListener("SHOW_KASTLIST_VIEW", onShowKastList);
			dispatcher.AddListener("HIDE_KASTLIST_VIEW", onHideKastList);
			dispatcher.AddListener("APP_STATE_CHANGE", onStateOrModeChange);
			
			// INITIALIZE VIEW:
			view.init();
		}
		
		public override void OnRemove()
		{
			// UNLISTEN TO THE MODEL:
			dispatcher.RemoveListener( "KAST_MODEL_UPDATED", onkastManagerUpdate );
			
			// UNLISTEN TO APP:
			dispatcher.RemoveListener("SHOW_KASTLIST_VIEW", onShowKastList);
			dispatcher.RemoveListener("HIDE_KASTLIST_VIEW", onHideKastList);
			dispatcher.RemoveListener("APP_STATE_CHANGE", onStateOrModeChange);
		}
		
		/*====================================================================*/
		// LISTEN TO THE MODEL:
		/*====================================================================*/
		private void onkastManagerUpdate( IEvent evt )
		{
			// Every model change rebuilds the whole list from scratch rather than patching
			// individual rows.
			updateListItemsForView();
		}
		
		/*====================================================================*/
		// PRIVATE FUNCTIONS
		/*====================================================================*/
		private void onListEditClicked( IEvent evt )
		{
			// Maps the row action chosen in the view onto app events. Removals pass the EditVO on
			// so the handler knows the kast, kastdeel and slot, while the resets need no data.
			// Events whose data is not an EditVO are ignored.
			EditVO editVO = evt.data as EditVO;
			if ( editVO != null )
			{
				string editAction = editVO.action;
				switch (editAction )
				{
					case "REMOVE_KASTDEEL_ACTION":
						dispatcher.Dispatch( "REMOVE_KASTDEEL_CLICKED" , editVO);
						break;
					
					case "REMOVE_PART_ACTION":
						dispatcher.Dispatch( "REMOVE_PART_CLICKED" , editVO);
						break;
					
					case "REMOVE_DEUR_ACTION":
						// NIET MOGELIJK!
						break;
					
					case "RESET_DEURGREEP_ACTION":
						dispatcher.Dispatch( "RESET_DEURGREEP_CLICKED" );
						break;
					
					case "RESET_DEURSLUITING_ACTION":
						dispatcher.Dispatch( "RESET_DEURSLUITING_CLICKED" );
						break;
					
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the list in one pass. It first unregisters and clears the previous labels and
		/// rows, or creates the collections on the first call. It then resets the counters, walks
		/// the configuration in display order and pushes everything to the view.
		/// </summary>
		private void updateListItemsForView()
		{
			// _translatableListItems doubles as the first-call flag: null means the collections
			// and fixed labels do not exist yet.
			if ( _translatableListItems != null )
			{
				// clear items:
				foreach (KeyValuePair<string, ITranslatable> listItemKeyVal in _translatableListItems)
	            {
	                languageManager.unRegisterTranslatableItem(listItemKeyVal.Value);
	            }
				_translatableListItems.Clear();
				_listItemsForView.Clear();
				_countItemsForTotalPrice.Clear();
				_specialListItems.Clear();
			}
			else
			{
				// init:
				_translatableListItems = new Dictionary<string, ITranslatable>(); // Singletons!
				_fixedTranslatableItems = new Dictionary<string, ITranslatable>(); // Singletons!
				_listItemsForView = new List<ListItemVO>(); // non-singletons
				_countItemsForTotalPrice = new Dictionary<string, int>();
				_specialListItems = new Dictionary<string, ListItemVO>();
				// multi-language items:
				// not in an VO, since it is not linked to data and used only once.
				// create needed translatable items:
				// prijs
				string prijsKey = "prijs";
				TranslatableItemVO prijsToelichting = new TranslatableItemVO()
				{
					name = prijsKey,
					label = "prijs"
				};
				// A label is stored only when registration reports success, so a refused
				// registration leaves its key absent from the dictionary.
				if ( languageManager.registerTranslatableItem( prijsToelichting ) )
				{
					_fixedTranslatableItems.Add( prijsKey, prijsToelichting );
				}
				
				// totaalPrijs
				string prijsTotaalKey = "prijsTotaal";
				TranslatableItemVO prijsTotaalToelichting = new TranslatableItemVO()
				{
					name = prijsTotaalKey,
					label = "totaal"
				};
				if ( languageManager.registerTranslatableItem( prijsTotaalToelichting ) )
				{
					_fixedTranslatableItems.Add( prijsTotaalKey, prijsTotaalToelichting );
				}
				
				// prijsBTW
				string prijsBTWKey = "prijsBTW";
				TranslatableItemVO prijsBTWToelichting = new TranslatableItemVO()
				{
					name = prijsBTWKey,
					label = "incl. 21% BTW"
				};
				if ( languageManager.registerTranslatableItem( prijsBTWToelichting ) )
				{
					_fixedTranslatableItems.Add( prijsBTWKey, prijsBTWToelichting );
				}
				
				// setsVan
				string setsVanKey = "setsVan";
				TranslatableItemVO setsVanToelichting = new TranslatableItemVO()
				{
					name = setsVanKey,
					label = "sets van"
				};
				if ( languageManager.registerTranslatableItem( setsVanToelichting ) )
				{
					_fixedTranslatableItems.Add( setsVanKey, setsVanToelichting );
				}
			}
			
			// reset all Vars:
			_regularItemsCount = 0;
			_totalPrice = 0;
			
			// fill _listItemsForView:
			KastVO kast;
			for ( int i = 0; i < kastManager.totaalConfig.Kasten.Count; i++ )
			{
				kast = kastManager.totaalConfig.Kasten[i];
				// kastdelen:
				for ( int j = 0; j < kast.kastdelen.Count; j++ )
				{
					KastDeelVO kastdeel = kast.kastdelen[j] as KastDeelVO;
					bool hiLite;
					// In EDIT_KAST_MODE every kastdeel of the active kast is highlighted; in other
					// modes only the one at activeKastdeel. Example: with activeKast 1 and
					// activeKastdeel 2, edit mode highlights all of kast 1, otherwise only its
					// third kastdeel.
					if ( stateManager.currentMode == "EDIT_KAST_MODE" )
					{
						hiLite = kastManager.totaalConfig.activeKast == i;
					}
					else
					{
						hiLite = ( kastManager.totaalConfig.activeKast == i && kastManager.totaalConfig.activeKastdeel == j );
					}
					EditVO editVO = new EditVO() { kastIndex = i,
						kastdeelIndex = j,
						yPosition = -1,
						action = "REMOVE_KASTDEEL_ACTION"
					};
					// Kastdeel rows are not indented, so each one starts a new group that its
					// parts and draaideur doors join.
					addListItem(kastdeel , false, editVO, hiLite );
					// kastonderdelen:
					
					for ( int k = 0; k < kastdeel.onderdelen.Length; k++ )
					{
						KastOnderdeelVO part = kastdeel.onderdelen[k];
						// onderdelen and onderdelenrechts are read at the same index k, which is
						// also the yPosition sent with a removal; positioning L or R tells the two
						// sides apart.
						KastOnderdeelVO partright = kastdeel.onderdelenrechts[k];
						
						if ( part != null )
						{
							editVO = new EditVO() { kastIndex = i,
							kastdeelIndex = j,
							yPosition = k,
							positioning = "L",
							action = "REMOVE_PART_ACTION" };
							
							addListItem( part, true, editVO );
						}
						// onderdeelrechts:
						if ( partright != null )
						{
							editVO = new EditVO() { kastIndex = i,
							kastdeelIndex = j,
							yPosition = k,
							positioning = "R",
							action = "REMOVE_PART_ACTION" };
							
							addListItem( partright, true, editVO );
						}
					}
					
					// kastdeur
					if ( kast.deurType == "draaideur" )
					{
						// Draaideur doors belong to a kastdeel and are indented into its group;
						// their greep and sluiting rows are special and move to the bottom.
						for (int l = 0; l < kastdeel.deuren.Length; l++)
						{
							KastDeurVO deur = kastdeel.deuren[l];
							if ( deur != null )
							{
								addListItem(deur, true);
								KastOnderdeelVO greep = deur.greep;
								KastOnderdeelVO sluiting = deur.sluiting;
								if ( greep != null )
								{
									editVO = new EditVO() { kastdeelIndex = -1,
									yPosition = -1,
									action = "RESET_DEURGREEP_ACTION" };
									addListItem(greep, false, editVO);
								}
								if ( sluiting != null )
								{
									editVO = new EditVO() { kastdeelIndex = -1,
									yPosition = -1,
									action = "RESET_DEURSLUITING_ACTION" };
									addListItem(sluiting, false, editVO);
								}
							}
						}
					}
				}
				// kastbeslag:
				if (kast.deurBeslag != null && kast.deurBeslag.id != null)
				{
					addListItem(kast.deurBeslag);
				}
				
				// Zweefdeur doors belong to the kast as a whole and are not indented, so each door
				// leads its own group.
				if ( kast.deurType == "zweefdeur" )
				{
					for ( int l = 0; l < kast.deuren.Length; l++ )
					{
						KastDeurVO deur = kast.deuren[l];
						if ( deur != null )
						{
							addListItem(deur);
							KastOnderdeelVO greep = deur.greep;
							KastOnderdeelVO sluiting = deur.sluiting;
							if ( greep != null )
							{
								EditVO editVO = new EditVO() { kastdeelIndex = -1,
								yPosition = -1,
								action = "RESET_DEURGREEP_ACTION" };
								addListItem(greep, false, editVO);
							}
							if ( sluiting != null )
							{
								EditVO editVO = new EditVO() { kastdeelIndex = -1,
								yPosition = -1,
								action = "RESET_DEURSLUITING_ACTION" };
								addListItem(sluiting, false, editVO);
							}
						}
					}
				}
			}
			
			// update View:
			view.UpdateKastList(_listItemsForView, _totalPrice, _fixedTranslatableItems);
		} // end updateListItemsForView
		
		/// <summary>
		/// Converts one part into a row. Parts whose logic is "doNotList" are skipped entirely, so
		/// they also add nothing to set counts or the total price.
		/// </summary>
		private void addListItem(IPartVO item, bool indent = false, EditVO editVO = null, bool highlight = false)
		{
			if ( item.logic != "doNotList" ) // skip "non-visible" items (like frame4/frame6 parts placed under doorplate, etc.)
			{
				_listItemVO = new ListItemVO();
				_listItemVO.id = item.id;
				_listItemVO.prijs = (decimal)item.prijs;
				_listItemVO.prijsText = _fixedTranslatableItems["prijs"] as TranslatableItemVO;
				_listItemVO.indent = indent;
				
				if ( !indent ) // item will be group leader if not indenting this line!
				{
					_listItemVO.nrGroupItems = 1;
					if ( item.type != "greep" && item.type != "sluiting" && item.type != "beslag" ) // special items go to the bottom: they lead no group
					{
						_tmpGroupItemRef = _listItemVO;
					}
				}
				else // not reset, and add to _tmpGroupItemRef;
				{
					// Depends on a leader row existing before any indented row; the walk order in
					// updateListItemsForView provides this, since a kastdeel row precedes its
					// parts and doors.
					_tmpGroupItemRef.nrGroupItems++;
				}
				
				_listItemVO.highlight = highlight;
				_listItemVO.editVO = editVO;
				_listItemVO.aantalInSet = item.aantalInSet;
	
				// calculate variable numbers (nr in set and wether to show price):
				int numberInstanceOfThisItem = 1;
				// numberInstanceOfThisItem becomes this row's 1-based occurrence of the id during
				// the current rebuild.
				if ( _countItemsForTotalPrice.ContainsKey( item.id ) )
				{
					numberInstanceOfThisItem = _countItemsForTotalPrice[item.id] += 1;
				}
				else
				{
					_countItemsForTotalPrice.Add( item.id, numberInstanceOfThisItem );
				}
				
				// A price is shown and counted on the first row of each set. With aantalInSet 2,
				// occurrences 1, 2 and 3 give remainders 0, 1 and 0, so occurrences 1 and 3 show a
				// price.
				_listItemVO.showPrijs = (numberInstanceOfThisItem-1) % item.aantalInSet == 0;
				
				// Position within the current set, with 0 mapped to the set size: for aantalInSet
				// 2, occurrences 1, 2 and 3 give 1, 2 and 1.
				_listItemVO.nrInSet = numberInstanceOfThisItem % item.aantalInSet;
				if ( _listItemVO.nrInSet == 0 )
				{
					_listItemVO.nrInSet = item.aantalInSet;
				}
				
				if ( _listItemVO.showPrijs )
				{
					_totalPrice += (decimal)item.prijs;
				}
				
				// translatable items
				string naamListViewItemKey = item.key + "Kort";
				// Rows with the same item.key reuse the registered label, so each key is
				// registered at most once per rebuild.
				if ( ! _translatableListItems.ContainsKey(naamListViewItemKey) )
				{
					_listItemVO.naamListViewText = new TranslatableItemVO()
					{
						name = naamListViewItemKey,
						label = item.naamListView
					};
					if ( languageManager.registerTranslatableItem( _listItemVO.naamListViewText ) )
					{
						_translatableListItems.Add( naamListViewItemKey, _listItemVO.naamListViewText );
					}
				}
				else
				{
					_listItemVO.naamListViewText = _translatableListItems[naamListViewItemKey] as TranslatableItemVO;
				}
				
				string toelichtingViewItemKey = item.key + "Toelichting";
				if ( ! _translatableListItems.ContainsKey(toelichtingViewItemKey) )
				{
					_listItemVO.toelichtingText = new TranslatableItemVO()
					{
						name = toelichtingViewItemKey,
						label = item.toelichting
					};
					if ( languageManager.registerTranslatableItem( _listItemVO.toelichtingText ) )
					{
						_translatableListItems.Add( toelichtingViewItemKey, _listItemVO.toelichtingText );
					}
				}
				else
				{
					_listItemVO.toelichtingText = _translatableListItems[toelichtingViewItemKey] as TranslatableItemVO;
				}
				
				switch ( item.type )
				{
					case "greep":
					case "sluiting":
					case "beslag":
						_listItemVO.indent = false;
						_listItemVO.special = true;
						_listItemVO.showAantal = false;
						
						// Only the first occurrence of a special id gets its own row. Later
						// occurrences update that row's totals instead, although their own
						// ListItemVO has already advanced the counters and total price above.
						if ( !_specialListItems.ContainsKey( item.id ) )
						{
							_specialListItems.Add( item.id, _listItemVO );
							
							_listItemsForView.Add(_listItemVO);
						}
						
						int nrInSetOfSameItem = _countItemsForTotalPrice[item.id];
						int aantalInSet = _listItemVO.aantalInSet;
						// Number of started sets, a ceiling division: 3 occurrences with
						// aantalInSet 2 give 3/2 + 1 = 2 sets, and subPrijs becomes 2 x prijs.
						_specialListItems[item.id].aantalSets = nrInSetOfSameItem / aantalInSet + ( nrInSetOfSameItem % aantalInSet >= 1 ? 1 : 0 );
						
						_specialListItems[item.id].subPrijs = _specialListItems[item.id].aantalSets * _listItemVO.prijs;
					break;
					
					default:
						_regularItemsCount ++;
						_listItemVO.special = false;
						_listItemVO.showAantal = true;
						// Example: regular A, special G, then regular B gives [A], then [A, G],
						// then B inserted at index 1 for [A, B, G].
						_listItemsForView.Insert(_regularItemsCount-1, _listItemVO); // insert because _specialListItems have to be at the bottom and would be added first because of logic flow.
				break;
				}
			}
		} // end addListItem
		
		/// <summary>
		/// Sets the view flags from the app state alone. STAP2 is the only state that enables
		/// editing and prices, and it also rebuilds the list. Unknown states disable the view and
		/// log an error.
		/// </summary>
		private void onStateOrModeChange( IEvent evt )
		{
			string mainState = stateManager.currentAppState;
			switch ( mainState )
			{
				case "APPLICATION_START_STATE":
					view.isEnabled = false;
					view.editEnabled = false;
					view.priceEnabled = false;
				break;
				
				case "APPLICATION_STAP1_STATE":
					view.isEnabled = true;
					view.editEnabled = false;
					view.priceEnabled = false;
				break;
				
				case "APPLICATION_STAP2_STATE":
					view.isEnabled = true;
					view.editEnabled = true;
					view.priceEnabled = true;
					updateListItemsForView();
				break;
				
				case "APPLICATION_STAP3_STATE":
					view.isEnabled = false;
					view.editEnabled = false;
					view.priceEnabled = false;
					
					// Both known bestel modes keep the view disabled as set just above; an unknown
					// mode logs an error.
					string stap3SubState = stateManager.currentBestelMode;
					switch ( stap3SubState )
					{
						case "BESTEL_PRINT_MODE":
							break;
							
						case "BESTEL_EMAIL_MODE":
							break;
							
						default:
						view.isEnabled = false;
						view.editEnabled = false;
						view.priceEnabled = false;
						
						Debug.LogError( "InstructionMediator.onStateOrModeChange() :: UNKNOWN Bestel Mode! : " + stap3SubState );
						break;
					}
					break;
					
				default:
					view.isEnabled = false;
					view.editEnabled = false;
					view.priceEnabled = false;
					
					Debug.LogError( "MainMediator.onStateOrModeChange() :: UNKNOWN App State! : " + mainState );
					break;
			}
		}
		
		/*====================================================================*/
		// KAST List IS Active:
		/*====================================================================*/
		private void onShowKastList( IEvent evt )
		{
			// Show and hide both copy stateManager.listViewEnabled, so the state manager decides
			// visibility and these events only prompt the refresh.
			view.isActive = stateManager.listViewEnabled;
		}
		
		private void onHideKastList( IEvent evt )
		{
			view.isActive = stateManager.listViewEnabled;
		}
	}
}
