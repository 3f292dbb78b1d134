/*
 * Narrows sections of the active cabinet through kastManager.VersmalKastdeel, with amounts and
 * side effects that depend on the cabinet's deurType. For draaideur the section loses 50 and for
 * GEENDEUREN_TYPE it loses 25. For zweefdeur in EDIT_KAST_MODE, every cabinet gets a new section
 * layout, deurBeslag and first two doors. For zweefdeur in EDIT_KASTDEEL_MODE, width is moved
 * between sections according to the deurBeslag width. Changed indexes go to UpdateParts, and
 * UPDATE_KAST_MODEL is dispatched at the end.
 */
using strange.extensions.command.impl;
using UnityEngine;
using System.Collections;

namespace kastconfigurator
{
	public class NarrowKastDeelCommand : EventCommand
	{
		[Inject]
		public IKastManager kastManager{ get; set;}

		[Inject]
		public IPartsManager partsManager{ get; set;}

		[Inject]
		public IStateManager stateManager{ get; set;}
		
		private ArrayList curKastdelen;
		private KastDeelVO tempKastdeel;
		private KastDeelVO oudKastdeel;
		private KastDeelVO newKastdeel;

		public override void Execute ()
		{
			// The cabinet comes from totaalConfig.activeKast, while UpdateParts below is given
			// editData.kastIndex, so both are expected to point at the same cabinet.
			KastVO configKast = kastManager.totaalConfig.Kasten [kastManager.totaalConfig.activeKast];
			EditVO editData = (EditVO)evt.data;
			int activeKastdeel = editData.kastdeelIndex;
			curKastdelen = configKast.kastdelen;
			string deurType = configKast.deurType;

			switch (deurType) {
				case "zweefdeur":
					switch (stateManager.currentMode) {
						case "EDIT_KAST_MODE":
							for (int i = 0; i < kastManager.totaalConfig.Kasten.Count; i++) {
								configKast = kastManager.totaalConfig.Kasten[i];
								curKastdelen = configKast.kastdelen;
								// When sections 0 and 1 are both 100 wide, each loses 25.
								// Otherwise the first of sections 0, 1 or 2 that is 100 wide
								// decides the removal: index 1, 2 or 1 respectively. If none is,
								// section 3 gains 50 and sections 1 and 2 are removed, which needs
								// at least four sections.
								if ((curKastdelen[0] as KastDeelVO).famWidth == 100 && (curKastdelen[1] as KastDeelVO).famWidth == 100) {
									curKastdelen[0] = kastManager.VersmalKastdeel(curKastdelen[0] as KastDeelVO, 25);
									curKastdelen[1] = kastManager.VersmalKastdeel(curKastdelen[1] as KastDeelVO, 25);
								} else if ((curKastdelen[0] as KastDeelVO).famWidth == 100) {
									curKastdelen.RemoveAt(1);
								} else if ((curKastdelen[1] as KastDeelVO).famWidth == 100) {
									curKastdelen.RemoveAt(2);
								} else if ((curKastdelen[2] as KastDeelVO).famWidth == 100) {
									curKastdelen.RemoveAt(1);
								} else {
									curKastdelen[3] = kastManager.VerbreedKastdeel(curKastdelen[3] as KastDeelVO, 50);
									curKastdelen.RemoveRange(1, 2);
								}

								// The selected section index is set to -1 rather than to a valid
								// index, since sections were replaced or removed.
								kastManager.totaalConfig.activeKastdeel = -1;
                                // The deurBeslag part is looked up by a key built from the
                                // cabinet's famHeight.
                                configKast.deurBeslag = (KastOnderdeelVO) partsManager.allParts["zweefdeur_" + configKast.famHeight + "_beslag_150"];

								var currentDeuren = configKast.deuren;
								for (int j = 0; j < 2; j++ )
								{
									var edgeDeurConfig = currentDeuren[j];
									var edgeDeurSluiting = edgeDeurConfig.sluiting;
									var edgeDeurPositioning = edgeDeurConfig.positioning;
									// Each of the first two doors is swapped for the part whose id
									// has every "100" replaced by "75", for example "x_100_y"
									// becomes "x_75_y", keeping the old door's sluiting and
									// positioning; each cabinet needs at least two doors.
									var newDeurID = edgeDeurConfig.id.Replace("100", "75");
									edgeDeurConfig = (KastDeurVO)partsManager.getPartById(newDeurID);
									edgeDeurConfig.sluiting = edgeDeurSluiting;
									edgeDeurConfig.positioning = edgeDeurPositioning;

									currentDeuren[j] = edgeDeurConfig;
								}

								// The cabinet may now have fewer sections, so all of its current
								// indexes are rebuilt.
								var changedPositions = new int[kastManager.totaalConfig.Kasten[i].kastdelen.Count];
								for (int j = 0; j < changedPositions.Length; j++) {
									changedPositions[j] = j;
								}

								kastManager.UpdateParts(new int[] { i }, changedPositions);
							}
							break;
						case "EDIT_KASTDEEL_MODE":
							var otherKastdeelIndex = activeKastdeel;

							// The action depends on the deurBeslag width. At 75 the total width is
							// kept: the active section loses 25 and its neighbour gains 25, the
							// next one when the active section is first and the previous one
							// otherwise. At any width other than 75 or 100 nothing changes, and
							// the same index is rebuilt twice.
							if (configKast.deurBeslag.famWidth == 75) {
								newKastdeel = kastManager.VersmalKastdeel(curKastdelen[activeKastdeel] as KastDeelVO, 25);
								curKastdelen[activeKastdeel] = newKastdeel;

								if (activeKastdeel == 0) {
									otherKastdeelIndex = activeKastdeel + 1;
								} else {
									otherKastdeelIndex = activeKastdeel - 1;
								}

								oudKastdeel = curKastdelen[otherKastdeelIndex] as KastDeelVO;
								curKastdelen [otherKastdeelIndex] = kastManager.VerbreedKastdeel(oudKastdeel, 25);

							} else if (configKast.deurBeslag.famWidth == 100) {
								// At 100 the active section is split: it loses 50 and a copy of it
								// is inserted right after it.
								otherKastdeelIndex += 1;

								curKastdelen[activeKastdeel] = kastManager.VersmalKastdeel(curKastdelen[activeKastdeel] as KastDeelVO, 50);

								kastManager.UpdateParts(new int[] { editData.kastIndex }, new int[] { activeKastdeel });

								// The copy is taken after UpdateParts has run on the narrowed
								// section; when the original is first, only the copy passes
								// through switchOmbouwAanbouw.
								tempKastdeel = (KastDeelVO) (curKastdelen[activeKastdeel] as KastDeelVO).Clone();
								if (activeKastdeel == 0) {
									tempKastdeel = kastManager.switchOmbouwAanbouw(tempKastdeel);
								}

								// A second Clone keeps the inserted object separate from
								// tempKastdeel.
								curKastdelen.Insert(otherKastdeelIndex, tempKastdeel.Clone());
							}

							kastManager.UpdateParts(new int[] { editData.kastIndex }, new int[] { activeKastdeel, otherKastdeelIndex });

							break;
						default:
						    Debug.LogError("verbreding kastdeel commando in verkeerde modus: " + stateManager.currentMode);
							break;

					}
					break;
				// draaideur sections lose 50 and GEENDEUREN_TYPE sections lose 25, with no change
				// to neighbouring sections.
				case "draaideur":
					oudKastdeel = curKastdelen[activeKastdeel] as KastDeelVO;
					newKastdeel = kastManager.VersmalKastdeel(oudKastdeel, 50);
					curKastdelen[activeKastdeel] = newKastdeel;
					kastManager.UpdateParts(new int[] { editData.kastIndex }, new int[] {activeKastdeel});

					break;
				case "GEENDEUREN_TYPE":
					oudKastdeel = curKastdelen[activeKastdeel] as KastDeelVO;
					newKastdeel = kastManager.VersmalKastdeel(oudKastdeel, 25);
					curKastdelen[activeKastdeel] = newKastdeel;
					kastManager.UpdateParts(new int[] { editData.kastIndex }, new int[] { activeKastdeel });

					break;
				default:
				    Debug.LogError("onbekend kasttype aangetroffen");
					break;
			}

            dispatcher.Dispatch("UPDATE_KAST_MODEL");
		}
	}
}
