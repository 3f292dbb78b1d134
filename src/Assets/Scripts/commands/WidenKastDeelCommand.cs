/*
 * Widens part of the active kast, chosen by its deurType. Draaideur adds 50 and GEENDEUREN_TYPE
 * adds 25 to the kastdeel at the event's kastdeelIndex. For zweefdeur, kast mode widens every kast
 * and fits it with a 200 beslag and 100 doors. Kastdeel mode moves width between kastdelen
 * instead. UpdateParts is called on the changed positions, and UPDATE_KAST_MODEL is always
 * dispatched at the end.
 */
using System;
using System.Collections;
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class WidenKastDeelCommand : EventCommand
	{
		#region Injections
		[Inject]
		public IKastManager kastManager { get; set; }	
		[Inject]
		public IPartsManager partsManager { get; set; }	
		[Inject]
		public IStateManager stateManager { get; set; }	
		#endregion
		
		private KastDeelVO newKastdeel;
		private KastDeelVO oudKastdeel;
		private KastDeelVO tempKastdeel;
		
		public WidenKastDeelCommand (): base(){}
		
		public override void Execute() {	
			EditVO aData = evt.data as EditVO;
			int aKastdeelIndex = aData.kastdeelIndex;
			KastVO tempKast = kastManager.totaalConfig.Kasten[kastManager.totaalConfig.activeKast];
			ArrayList kastdelen = tempKast.kastdelen;
			string deurType = tempKast.deurType;

			switch(deurType) {
				case "zweefdeur":
					switch (stateManager.currentMode) {
						case "EDIT_KAST_MODE":
						// In kast mode every kast is widened, and the width of its first kastdeel
						// decides how; kastdeelIndex is not used.
						for(int kastIndex=0; kastIndex < kastManager.totaalConfig.Kasten.Count; kastIndex++) {
							tempKast = kastManager.totaalConfig.Kasten[kastIndex];
							kastdelen = tempKast.kastdelen;
							
							KastDeelVO aKastdeel = (KastDeelVO)kastdelen[0];
							int aCurWidth = aKastdeel.famWidth;
							// A first kastdeel of 50 gets an aanbouw of 50 inserted at position 2,
							// so the kast needs at least two kastdelen.
							if (aCurWidth == 50) {
								newKastdeel = (KastDeelVO)partsManager.getPartByProperties2(aKastdeel.vo, "aanbouw", aKastdeel.famHeight, 50);
								tempKast.kastdelen.Insert(2, newKastdeel);
							} else if (aCurWidth == 75) {
								// At 75 the first two kastdelen each grow by 25, e.g. 75 and 75
								// become 100 and 100.
								kastdelen[0] = kastManager.VerbreedKastdeel((KastDeelVO)kastdelen[0], 25);	
								kastdelen[1] = kastManager.VerbreedKastdeel((KastDeelVO)kastdelen[1], 25);
							} else if (aCurWidth == 100) {
								// At 100 an ombouw of 50 is inserted in front, and the former
								// first kastdeel, now at index 1, goes through
								// switchOmbouwAanbouw.
								newKastdeel = (KastDeelVO)partsManager.getPartByProperties2(aKastdeel.vo, "ombouw", aKastdeel.famHeight, 50);
								tempKast.kastdelen.Insert(0, newKastdeel);
								tempKast.kastdelen[1] = kastManager.switchOmbouwAanbouw((KastDeelVO)tempKast.kastdelen[1]);
							}
							kastManager.totaalConfig.activeKastdeel = -1; 
							// pas deur beslag aan
							tempKast.deurBeslag = (KastOnderdeelVO)partsManager.allParts ["zweefdeur_" + tempKast.famHeight + "_beslag_200"];
							// pas deuren aan
							for(int i=0; i < 2; i++) {
								KastDeurVO aDeur = tempKast.deuren[i];
								KastOnderdeelVO aSluiting = aDeur.sluiting;
								string aPositioning = aDeur.positioning;
								string newDeurId = aDeur.id.Replace("75", "100");
								aDeur = (KastDeurVO)partsManager.getPartById(newDeurId);
								aDeur.sluiting = aSluiting;
								aDeur.positioning = aPositioning;

								tempKast.deuren[i] = aDeur;
							}
							
							// Marks every position of the kast as changed, e.g. four kastdelen
							// give {0, 1, 2, 3}.
							int[] changedPositions = new int[kastManager.totaalConfig.Kasten[kastIndex].kastdelen.Count];
							for (int i=0; i<changedPositions.Length; i++) {
									changedPositions[i] = i;
							}
							
							kastManager.UpdateParts(new int[]{kastIndex}, changedPositions);
						}
						break;
						case "EDIT_KASTDEEL_MODE":
						int otherKastdeelIndex = aKastdeelIndex;
							// With a 75 beslag the selected kastdeel grows by 25 and a neighbour
							// shrinks by 25: the right neighbour for index 0, otherwise the left
							// one.
							if(tempKast.deurBeslag.famWidth == 75) {

								newKastdeel = kastManager.VerbreedKastdeel((KastDeelVO)kastdelen[aKastdeelIndex], 25);	
								kastdelen[aKastdeelIndex] = newKastdeel;
								otherKastdeelIndex = (aKastdeelIndex == 0) ? aKastdeelIndex + 1 : aKastdeelIndex - 1;
								newKastdeel = new KastDeelVO();
								newKastdeel = (KastDeelVO)kastdelen[otherKastdeelIndex];
								newKastdeel = kastManager.VersmalKastdeel(newKastdeel, 25);
								tempKast.kastdelen[otherKastdeelIndex] = newKastdeel;
								kastManager.UpdateParts(new int[]{aData.kastIndex}, new int[]{aKastdeelIndex, otherKastdeelIndex});
							} else if (tempKast.deurBeslag.famWidth == 100) {
								
								// With a 100 beslag the first other kastdeel of famWidth 50 is
								// merged in: the selected one grows by 50 and that one is removed.
								for (int i=0; i<kastdelen.Count; i++) {
									if (i != aKastdeelIndex && (kastdelen[i] as KastDeelVO).famWidth == 50) {
										otherKastdeelIndex = i;
										break;
									}
								}
								kastdelen[aKastdeelIndex] = kastManager.VerbreedKastdeel((KastDeelVO)kastdelen[aKastdeelIndex], 50);
								kastManager.UpdateParts(new int[]{aData.kastIndex}, new int[]{aKastdeelIndex});
								// When the removed kastdeel was at index 0, the selected one goes
								// through switchOmbouwAanbouw before the removal.
								if (otherKastdeelIndex == 0) {
									kastdelen[aKastdeelIndex] = kastManager.switchOmbouwAanbouw((KastDeelVO)kastdelen[aKastdeelIndex]);
								}
								kastdelen.RemoveAt(otherKastdeelIndex);
							}
						break;
						default:
							Debug.LogError("verbreding kastdeel commando in verkeerde modus: " + stateManager.currentMode);
						break;	
					}
				break;
				case "draaideur":
					// Draaideur kastdelen grow by 50 at the given index.
					newKastdeel = kastManager.VerbreedKastdeel((KastDeelVO)tempKast.kastdelen[aKastdeelIndex], 50);
					kastdelen[aKastdeelIndex]  = newKastdeel;
					kastManager.UpdateParts(new int[]{aData.kastIndex}, new int[]{aKastdeelIndex});

				break;
				case "GEENDEUREN_TYPE":
					// GEENDEUREN_TYPE kastdelen grow by 25 at the given index.
					newKastdeel = kastManager.VerbreedKastdeel((KastDeelVO)tempKast.kastdelen[aKastdeelIndex], 25);
					kastdelen[aKastdeelIndex] = newKastdeel;
					kastManager.UpdateParts(new int[]{aData.kastIndex}, new int[]{aKastdeelIndex});
	
				break;
				default:
					Debug.LogError("onbekend kasttype aangetroffen");
				break;
			}
			// Reached after every branch, including the logged error cases.
			dispatcher.Dispatch (UpdateEvent.UPDATE_KAST_MODEL);
		}
	}
}
