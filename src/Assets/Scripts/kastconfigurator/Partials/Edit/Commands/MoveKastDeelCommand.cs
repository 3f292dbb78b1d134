/*
 * Moves a whole cabinet, or one section, one place left or right. The direction comes from
 * editData.positioning and the mode from stateManager.currentMode. Moves are done by swapping list
 * entries in totaalConfig, and activeKast and activeKastdeel are adjusted so the selection follows
 * the moved item. In zweefdeur cabinets a first or last section can cross into the neighbouring
 * cabinet. Sections that move into or out of index 0 are passed through switchOmbouwAanbouw, and
 * afterwards every section of every cabinet is rebuilt for zweefdeur before UPDATE_KAST_MODEL is
 * dispatched.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace kastconfigurator
{
	public class MoveKastDeelCommand : EventCommand
	{
		[Inject]
		public IKastManager kastManager{ get; set;}

		[Inject]
		public IPartsManager partsManager{ get; set;}

		[Inject]
		public IStateManager stateManager{ get; set;}

		public override void Execute ()
		{
			EditVO editData = (EditVO)evt.data;

			int activeIndex = editData.kastIndex;
			int activeKastdeel = editData.kastdeelIndex;
			
			TotaalVO totaalConfig = kastManager.totaalConfig;
			KastVO activeKastConfig = totaalConfig.Kasten [activeIndex];			
			KastVO tempKast = new KastVO ();
			KastDeelVO tempKastdeel = new KastDeelVO ();

			string deurType = activeKastConfig.deurType;
			string richting = editData.positioning;

			// Only these two modes change anything; any other mode still dispatches
			// UPDATE_KAST_MODEL.
			switch (stateManager.currentMode) 
			{
				case "EDIT_KAST_MODE":
					switch (richting)
					{
						case "L":
							// Swaps with the previous cabinet, so activeIndex must be at least 1;
							// the mirror case for "R" needs a next cabinet.
							tempKast = activeKastConfig;
							totaalConfig.Kasten [activeIndex] = totaalConfig.Kasten [activeIndex - 1];
							totaalConfig.Kasten [activeIndex - 1] = tempKast;
							// activeKast is shifted relative to its current value, not set from
							// activeIndex, so it matches only when it already equalled
							// editData.kastIndex.
							kastManager.totaalConfig.activeKast -= 1;
							break;
						case "R":
							tempKast = activeKastConfig; 
							totaalConfig.Kasten [activeIndex] = totaalConfig.Kasten [activeIndex + 1];
							totaalConfig.Kasten [activeIndex + 1] = tempKast;
							kastManager.totaalConfig.activeKast += 1;
							break;
						default:
							Debug.LogWarning ("Unknown direction");
							break;
					}
					break;
				case "EDIT_KASTDEEL_MODE":
					KastDeelVO activeKastdeelConfig = activeKastConfig.kastdelen [activeKastdeel] as KastDeelVO;

					switch (richting) 
					{
						case "L":
							// A plain swap inside the cabinet, for any non-zweefdeur cabinet or
							// for a zweefdeur section that is not first; a non-zweefdeur section
							// must not be at index 0.
							if (deurType != "zweefdeur" || activeKastdeel > 0) {
								// kastdelen wisselen van plaats
								tempKastdeel = activeKastdeelConfig;
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = activeKastConfig.kastdelen [activeKastdeel - 1];
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel - 1] = tempKastdeel;

								kastManager.totaalConfig.activeKastdeel -= 1;

								// bij verplaatsing naar positie 1 moet inharing veranderd worden
								if (activeKastdeel == 1) {
									// activeKastdeel 1 means the swap involved index 0. For
									// example, with sections A,B moving B left gives B,A, and both
									// A and B pass through switchOmbouwAanbouw.
									totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] as KastDeelVO);
									totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel - 1] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel - 1] as KastDeelVO);
								}
							} else if (activeKastdeelConfig.famWidth == (totaalConfig.Kasten[activeIndex - 1].kastdelen[totaalConfig.Kasten[activeIndex - 1].kastdelen.Count - 1] as KastDeelVO).famWidth) {
								int aantalKastdelenVorigeKast = totaalConfig.Kasten[activeIndex - 1].kastdelen.Count;
                                
								// kastdeel wisselen met laatste kastdeel van vorige kast
								tempKastdeel = activeKastdeelConfig;
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 1];
								totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 1] = tempKastdeel;

								kastManager.totaalConfig.activeKast -= 1;

								// The selection follows the section into the previous cabinet, at
								// its last index.
								kastManager.totaalConfig.activeKastdeel = aantalKastdelenVorigeKast - 1;

								// inharing van de twee ge-wisselde kastdelen moet native omgedraaid worden
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] as KastDeelVO);
								totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 1] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 1] as KastDeelVO);
							}
							else {
								// Widths differ, so the active section trades places with the
								// previous cabinet's last two sections. With previous
								// [p0,p1,p2,p3] and current [c0,c1,c2]: current[0] = p3, then p2
								// is inserted at the front, giving [p2,p3,c1,c2]; previous[2] = c0
								// and its last entry is removed, giving [p0,p1,c0]. The previous
								// cabinet needs at least two sections.
								int aantalKastdelenVorigeKast = totaalConfig.Kasten[activeIndex - 1].kastdelen.Count;
                                
								// kastdeel wisselen met laatste kastdeel van vorige kast
								tempKastdeel = activeKastdeelConfig;
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 1];
								totaalConfig.Kasten [activeIndex].kastdelen.Insert(0, totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 2]);
								totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 2] = tempKastdeel;

								totaalConfig.Kasten [activeIndex - 1].kastdelen.RemoveAt(aantalKastdelenVorigeKast - 1);
								aantalKastdelenVorigeKast = totaalConfig.Kasten[activeIndex - 1].kastdelen.Count;

								kastManager.totaalConfig.activeKast -= 1;

								// The count is re-read after the removal, so the selection lands
								// on the moved section at the previous cabinet's new last index (2
								// in that example).
								kastManager.totaalConfig.activeKastdeel = aantalKastdelenVorigeKast - 1;

								// inharing van de twee ge-wisselde kastdelen moet native omgedraaid worden
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] as KastDeelVO);
								totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 1] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex - 1].kastdelen [aantalKastdelenVorigeKast - 1] as KastDeelVO);
							}
							break;
						case "R":
							// A plain swap inside the cabinet, for any non-zweefdeur cabinet or
							// for a zweefdeur section that is not last; a non-zweefdeur section
							// must not be the last one.
							if (deurType != "zweefdeur" || activeKastdeel < activeKastConfig.kastdelen.Count-1) {
								// kastdelen wisselen van plaats
								tempKastdeel = activeKastdeelConfig;
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = activeKastConfig.kastdelen [activeKastdeel + 1];
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel + 1] = tempKastdeel;

								kastManager.totaalConfig.activeKastdeel += 1;

								// bij verplaatsing naar positie 1 moet inharing veranderd worden
								if (activeKastdeel == 0) {
									totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] as KastDeelVO);
									totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel + 1] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel + 1] as KastDeelVO);
								}
							} 
							else if (activeKastdeelConfig.famWidth == (totaalConfig.Kasten [activeIndex + 1].kastdelen [0] as KastDeelVO).famWidth) {
								// kastdeel wisselen met eerste kastdeel van volgende kast
								tempKastdeel = activeKastdeelConfig;
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = totaalConfig.Kasten [activeIndex + 1].kastdelen [0];
								totaalConfig.Kasten [activeIndex + 1].kastdelen [0] = tempKastdeel;

								kastManager.totaalConfig.activeKast += 1;

								kastManager.totaalConfig.activeKastdeel = 0;

								// inharing van de twee ge-wisselde kastdelen moet native omgedraaid worden
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] as KastDeelVO);
								totaalConfig.Kasten [activeIndex + 1].kastdelen [0] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex + 1].kastdelen [0] as KastDeelVO);
							}
							else {
								// kastdeel wisselen met eerste kastdeel van volgende kast
								tempKastdeel = activeKastdeelConfig;
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = totaalConfig.Kasten [activeIndex + 1].kastdelen [0];
								totaalConfig.Kasten [activeIndex].kastdelen.Add(totaalConfig.Kasten [activeIndex + 1].kastdelen [1]);
								totaalConfig.Kasten [activeIndex + 1].kastdelen.RemoveAt(0);
								totaalConfig.Kasten [activeIndex + 1].kastdelen [0] = tempKastdeel;
		
								kastManager.totaalConfig.activeKast += 1;

								kastManager.totaalConfig.activeKastdeel = 0;

								// inharing van de twee ge-wisselde kastdelen moet native omgedraaid worden
								totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex].kastdelen [activeKastdeel] as KastDeelVO);
								totaalConfig.Kasten [activeIndex + 1].kastdelen [0] = kastManager.switchOmbouwAanbouw (totaalConfig.Kasten [activeIndex + 1].kastdelen [0] as KastDeelVO);
							}
							break;
						default:
							Debug.LogWarning ("Unknown direction: " + richting);
							break;
					}

					// Section lists and their lengths may have changed in two cabinets, so every
					// index of every cabinet is passed to UpdateParts rather than just the moved
					// ones.
					if (deurType == "zweefdeur") {
						for ( int i = 0; i < totaalConfig.Kasten.Count; i++ )
						{
							int[] changedPositions = new int[totaalConfig.Kasten [i].kastdelen.Count];
							for ( int j = 0; j < changedPositions.Length; j++ ) 
							{
								changedPositions[j] = j;
							}

							kastManager.UpdateParts(new int[] { i }, changedPositions);
						}
					}

					break;
				default:
				    break;
			}

            dispatcher.Dispatch("UPDATE_KAST_MODEL");
		}
	}
}
