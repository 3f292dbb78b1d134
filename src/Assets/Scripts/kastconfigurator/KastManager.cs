/*
 * Holds the wardrobe configuration being edited (totaalConfig, with its active cabinet) and
 * rewrites cabinet sections (kastdelen) when their type or width changes. It swaps in catalog
 * parts from partsManager, usually by replacing the old width number inside a part id with the new
 * width. UpdateParts then walks the chosen sections and removes or resizes inner parts in the left
 * column (onderdelen) and right column (onderdelenrechts) that break height, shelf-position, width
 * or door rules. UpdateBasicParts adds or removes the default shelves that BasicPartsSets lists
 * for a section's vo and height.
 */
namespace kastconfigurator {
	using UnityEngine;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	
	public class KastManager : IKastManager{

		/////////////////////////////////////////////
		// INJECTED
		/////////////////////////////////////////////
		[Inject]public IPartsManager partsManager {get;set;}
		[Inject]public IStateManager stateManager {get;set;}

		
		/////////////////////////////////////////////
		// INTERNAL VARIABELES
		/////////////////////////////////////////////
		public TotaalVO totaalConfig { get; set; }
		/// <summary>
		/// Template configurations keyed by id; getBasisConfig hands out the result of Clone rather
		/// than the stored instance.
		/// </summary>
		public Dictionary<string, TotaalVO> basisConfigs { get; set; }
		public KastDeelVO selectedKastdeel { get; set; }
		public IPartVO selectedPart { get; set; }
		public int selectedPosition { get; set; }	


		
		/////////////////////////////////////////////
		// CONSTRUCTOR (init)
		/////////////////////////////////////////////
		public KastManager(){

			// Both are created here, so getBasisConfig and the totaalConfig lookups in the section
			// methods never meet a null container.
			totaalConfig 	= new TotaalVO();
			basisConfigs 	= new Dictionary<string, TotaalVO>();
		}


		/////////////////////////////////////////////
		// ACCESSOR METHODS (getters/setters)
		/////////////////////////////////////////////
		public TotaalVO getBasisConfig(string id){

			if (basisConfigs.ContainsKey(id)){

				return basisConfigs[id].Clone();
			}

			Debug.LogError("BasisConfig with ID '" + id + "' NOT FOUND!");

			// Falls back to one fixed template id; if that key is absent too, the dictionary
			// indexer throws KeyNotFoundException.
			return basisConfigs["basiskast_draai_50_basis"].Clone();
		}



		/////////////////////////////////////////////
		// UTILITY METHODS
		/////////////////////////////////////////////
		public KastDeelVO switchOmbouwAanbouw(KastDeelVO _inputKastdeel){

			KastDeelVO output;
			// The closure is read before the lookup so it can be carried over to the replacement
			// section; with no first door it stays null.
			KastOnderdeelVO sluiting = _inputKastdeel.deuren[0] != null ? _inputKastdeel.deuren[0].sluiting : null;

			// Toggles the type in place on the input, so the lookup below receives the new type;
			// any type other than "ombouw" becomes "ombouw".
			_inputKastdeel.type = _inputKastdeel.type == "ombouw" ? "aanbouw" : "ombouw";

			// The "as" cast yields null when the found part is not a KastDeelVO.
			output = partsManager.getPartByProperties(
				_inputKastdeel.vo, 
				_inputKastdeel.type, 
				_inputKastdeel.famHeight, 
				_inputKastdeel.famWidth,
				_inputKastdeel.uitvoering) as KastDeelVO;
			
			// voeg de sluiting weer toe aan de nieuwe kastdeel_vo
			output = _inputKastdeel.SwitchKastdeel(output, sluiting);
			
			return output;
		}

		/// <summary>
		/// Widens by _verbreding (default 25): e.g. famWidth 50 becomes 75, and an id containing
		/// "50" gets "75" there. string.Replace swaps every occurrence of the width digits, so the
		/// id must contain them for the lookup to hit.
		/// </summary>
		public KastDeelVO VerbreedKastdeel(KastDeelVO _inputKastdeel, int _verbreding=25){
			
			// 1) check for nextElementWidth
			int huidigeWidth			= _inputKastdeel.famWidth;
			int nieuweWidth				= huidigeWidth + _verbreding;
			string nieuweKastdeelId		= _inputKastdeel.id.Replace(huidigeWidth.ToString(), nieuweWidth.ToString());
			
			// The active cabinet is needed only for its door type in step 3.
			KastVO kast					= totaalConfig.Kasten[totaalConfig.activeKast];
			
			
			// 2) create nieuwe kastdeel object en update de properties
			KastDeelVO newKastdeel 	= partsManager.getPartById(nieuweKastdeelId) as KastDeelVO;
			// Arrays are assigned by reference, so the new section shares these arrays with the
			// input; the ladenblok swaps in step 4 write into _inputKastdeel.onderdelen and
			// therefore also change newKastdeel.
			newKastdeel.onderdelen 	= _inputKastdeel.onderdelen;
			newKastdeel.onderdelenrechts 	= _inputKastdeel.onderdelenrechts;
			newKastdeel.slotsLinks 	= _inputKastdeel.slotsLinks;
			newKastdeel.slotsRechts = _inputKastdeel.slotsRechts;
			

			// 3) check for deur and set the property in newKastdeel
			if (_inputKastdeel.deuren != null){
				for (int i=0;i<_inputKastdeel.deuren.Length;i++){
					if (_inputKastdeel.deuren[i] != null){
						// Each non-null door is cloned into the same index, so newKastdeel.deuren
						// needs at least as many entries as the input's.
						newKastdeel.deuren[i] = _inputKastdeel.deuren[i].Clone() as KastDeurVO;
					}
				}
				
				if (kast.deurType == "draaideur"){
					
					// A hinged-door section reaching 100 gets a second door copied from the first,
					// and the pair is set to "R" and "L"; e.g. widening 75 to 100 turns one door
					// into two.
					if (nieuweWidth == 100){
						
						newKastdeel.deuren[1] = _inputKastdeel.deuren[0].Clone() as KastDeurVO;
						
						newKastdeel.deuren[0].positioning	= "R";
						newKastdeel.deuren[1].positioning	= "L";
					}
				}
			}
			
			// 4) veranderd het ladenblok!
			for (int i=0; i<_inputKastdeel.onderdelen.Length; i++){
				
				if (_inputKastdeel.onderdelen[i] != null && _inputKastdeel.onderdelen[i].type == "ladenblok"){
					
					KastOnderdeelVO ladenBlok = _inputKastdeel.onderdelen[i];
					
					// Only a drawer block exactly as wide as the old section grows with it;
					// narrower blocks are left as they are.
					if (ladenBlok.famWidth == huidigeWidth){
						
						string nieuweLadenblokId			        = ladenBlok.id.Replace(huidigeWidth.ToString(), nieuweWidth.ToString());
						// The catalog part from allParts is stored without Clone; a missing id
						// makes the indexer throw.
						_inputKastdeel.onderdelen[i] 				= partsManager.allParts[nieuweLadenblokId] as KastOnderdeelVO;
					}
				}
				
				// Uses the same index i as the left column, so onderdelenrechts must be at least
				// as long as onderdelen.
				if (_inputKastdeel.onderdelenrechts[i] != null && _inputKastdeel.onderdelenrechts[i].type == "ladenblok"){
					KastOnderdeelVO ladenBlok = _inputKastdeel.onderdelenrechts[i];
					
					if (ladenBlok.famWidth == huidigeWidth){
						string nieuweLadenblokId 					= ladenBlok.id.Replace(huidigeWidth.ToString(), nieuweWidth.ToString());
						_inputKastdeel.onderdelenrechts[i] 			= partsManager.allParts[nieuweLadenblokId] as KastOnderdeelVO;
					}
				}
			}
			
			
			return newKastdeel;
		}
		
		/// <summary>
		/// Narrows by _versmalling (default 25): e.g. famWidth 100 becomes 75 and the id's "100"
		/// becomes "75". Drawer blocks are not resized here; UpdateParts shrinks any block wider
		/// than its section.
		/// </summary>
		public KastDeelVO VersmalKastdeel(KastDeelVO _inputKastdeel, int _versmalling=25){

			// 1) check for nextElementWidth
			int huidigeWidth			= _inputKastdeel.famWidth;
			int nieuweWidth				= huidigeWidth - _versmalling;
			string nieuweKastdeelId		= _inputKastdeel.id.Replace(huidigeWidth.ToString(), nieuweWidth.ToString());


			KastVO kast					= totaalConfig.Kasten[totaalConfig.activeKast];


			// 2) create nieuwe kastdeel object en update de properties
			KastDeelVO newKastdeel 	= partsManager.getPartById(nieuweKastdeelId) as KastDeelVO;
			newKastdeel.onderdelen 	= _inputKastdeel.onderdelen;
			newKastdeel.onderdelenrechts 	= _inputKastdeel.onderdelenrechts;
			newKastdeel.slotsLinks 	= _inputKastdeel.slotsLinks;
			newKastdeel.slotsRechts = _inputKastdeel.slotsRechts;

			
			// 3) check for deur and set the property in newKastdeel
			if (kast.deurType != "GEENDEUREN_TYPE" && _inputKastdeel.deuren[0] != null){
				newKastdeel.deuren[0] = _inputKastdeel.deuren[0].Clone() as KastDeurVO;
				newKastdeel.deuren[1] = null;
			}

			return newKastdeel;
		}
		
		/// <summary>
		/// Builds the BasisParts key from vo plus famHeight (e.g. vo "x" and height 200 give
		/// "x200", plus "hoek" for corner sections). In remove mode it clears every listed legplank
		/// slot; otherwise it fills only the empty ones, so existing parts are kept.
		/// </summary>
		public KastDeelVO UpdateBasicParts(KastDeelVO _kastdeel, bool remove=false){
			
			// 0 ) get the assosiciated BasisParts dictionary
			string logicId 							= _kastdeel.vo + _kastdeel.famHeight;
			if (_kastdeel.type == "hoek") logicId 	+= "hoek";
			
			if (BasicPartsSets.basicParts.ContainsKey(logicId)){
			
				Dictionary<string, int[]> basicPartsDict = BasicPartsSets.basicParts[logicId];
				
				foreach (int slot in basicPartsDict["legplank"]){
					
					// check if in erase mode
					if (remove){
						
						// legplank
						_kastdeel.onderdelen[slot] = null;

						// legplank\ladijs
						if (slot > 0 && _kastdeel.onderdelen[slot-1] != null && _kastdeel.onderdelen[slot-1].type == "verlichting"){
							// Lighting in the slot just before a removed shelf goes with it.
							_kastdeel.onderdelen[slot-1] = null;
						}

					}
					else if (_kastdeel.onderdelen[slot] == null){
						// 1 ) voeg de legplank toe
						_kastdeel.onderdelen[slot] = partsManager.getPartByProperties2(null, "legplank", null, _kastdeel.famWidth, null) as KastOnderdeelVO;
						// Marks the automatically added shelf; UpdateParts copies this logic value
						// when it resizes a shelf.
						_kastdeel.onderdelen[slot].logic = "doNotList";

					}
				}
			}
			else{
				// With an unknown key the section is returned unchanged after logging.
				Debug.LogError("basicParts dictionary id niet gevonden: " + logicId);
			} 
			return _kastdeel;
		}
		
		/// <summary>
		/// kastIndexen holds either one cabinet index used for every section, or one index per
		/// entry of kastdeelIndexen.
		/// </summary>
		public void UpdateParts(int[] kastIndexen, int[] kastdeelIndexen){
			
			// loop door alle kastdelen
			for (int j=0;j<kastdeelIndexen.Length;j++){
				
				// 0) get active vars
				KastVO kast						= kastIndexen.Length > 1 ? totaalConfig.Kasten[kastIndexen[j]]:totaalConfig.Kasten[kastIndexen[0]];
				ArrayList kastdelen				= kast.kastdelen;
				KastDeelVO kastdeel				= kastdelen[kastdeelIndexen[j]] as KastDeelVO;

				string logicId	= kastdeel.vo + kastdeel.famHeight;
				// hoekkasten en baseconfigs hebben eigen logic
				if (kastdeel.type == "hoek") logicId += "hoek";

				// Unlike UpdateBasicParts, an unknown logic key is not checked here, so the
				// indexer throws.
				Dictionary<string, int[]> logic = BasicPartsSets.basicParts[logicId];
				int legplankSlot = logic["legplank"][0]; // alleen eerste legplank(positie) is van belang

				// 1) loop door alle onderdelen incl lades
				for (int i=0;i<kastdeel.onderdelen.Length;i++){
					
					if (kastdeel.onderdelen[i] != null){
						KastOnderdeelVO ko			= kastdeel.onderdelen[i];
						
						// onderdelen in een rekje hoger dan hoogte kastdeel mogen alsnog weg
						if (i + ko.ySlots > kastdeel.ySlots){
							kastdeel.onderdelen[i] = null;
						}

						// broodplank & verlichte broodplank mag niet erboven!
						else if (i < legplankSlot && i + ko.ySlots >= legplankSlot){
							kastdeel.onderdelen[i] = null;
						}

						else{
							switch(ko.type){
								
								case "legplank":
								case "verlichting":

									// legplank bij inactief hoekkast kastdeelbreedte gelijk wordt gemaakt aan breedte kastdeel
									if (ko.famWidth != kastdeel.famWidth && kastdeel.type != "hoek"){
										
										string newLegplankId		= ko.id.Replace(ko.famWidth.ToString(), kastdeel.famWidth.ToString());
										kastdeel.onderdelen[i] 		= partsManager.allParts[newLegplankId].Clone() as KastOnderdeelVO;
										kastdeel.onderdelen[i].logic = ko.logic;
									}
									break;
								
								case "ladenblok":
									// Drawer blocks are only shrunk here; growing is done by
									// VerbreedKastdeel.
									if (ko.famWidth > kastdeel.famWidth){
										string newLadenBlokId 	= ko.id.Replace(ko.famWidth.ToString(), kastdeel.famWidth.ToString());
										kastdeel.onderdelen[i] 		= partsManager.allParts[newLadenBlokId] as KastOnderdeelVO;
									}

									// check vervolgens voor rechter lades
									for (int k=0;k<ko.ySlots;k++){

										// If only for width of ladenblokl
										if (kastdeel.onderdelenrechts[i + k] != null && kastdeel.onderdelenrechts[i + k].famWidth + ko.famWidth > kastdeel.famWidth){
											kastdeel.onderdelenrechts[i + k] = null;
											break;
										}
									}

									break;
								
								case "mand_180":
								case "mand_85":
								case "mand_schoenen":
									
									// mand mag NIET in middelste kastdeel bij ZWEEFKAST & 50 breedte
									//        mag WEL laatste kastdeel bij ZWEEFKAST & 50 breedte
									if (kast.deurType == "zweefdeur" && kastdeel.famWidth == 50){
										
										if (kastdeelIndexen[j]>0 && kastdeelIndexen[j]<kastdelen.Count-1){
											
											kastdeel.onderdelen[i] = null;
										

										}
										else{
											
											string newBasketID = ko.id.Replace(ko.famWidth.ToString(), kastdeel.famWidth.ToString());
											
											// A basket with no catalog entry at the new width is
											// removed.
											if (partsManager.allParts.ContainsKey(newBasketID)){
												kastdeel.onderdelen[i] = partsManager.allParts[newBasketID] as KastOnderdeelVO;
											}
											else{
												kastdeel.onderdelen[i] = null;
											}
										}
									}
									else{
										
										string newBasketID = ko.id.Replace(ko.famWidth.ToString(), kastdeel.famWidth.ToString());

										if (partsManager.allParts.ContainsKey(newBasketID)){
											kastdeel.onderdelen[i] = partsManager.allParts[newBasketID] as KastOnderdeelVO;
										}
										else{
											kastdeel.onderdelen[i] = null;
										}
									}
									break;

								case "spiegel":
								
									// Mirror rules depend on door type; without doors (or with a
									// null type) the mirror stays.
									switch(kast.deurType){
								
										case "GEENDEUREN_TYPE":
										case null:
											// don't remove mirrols, not needed
											break;

										case "zweefdeur":
											// Branches on the sliding-door fitting width; the 75
											// branch removes the left-column mirror from the last
											// section when that section is 75 or 100 wide.
											switch (kast.deurBeslag.famWidth) {
												case 75: // 75cm
													
													if (kastdeel.famWidth == 75 || kastdeel.famWidth ==100){
														
														if (kastdeelIndexen[j]==kastdelen.Count-1){
															kastdeel.onderdelen[i] = null;
														}
													}
													break;

												case 100: // 100cm
												
													if (kastdeel.famWidth ==100){
														
														if (kastdeelIndexen[j]==kastdelen.Count-1){													

															kastdeel.onderdelen[i] = null;
														}
													}
													else if (kastdeel.famWidth ==50 && kastdeelIndexen[j]>0){
														// check of het vorige kastdeel een breedte heeft van 50
														int kastdeelWidth = 0;

														// Sums the widths of all earlier sections; e.g. with
														// widths [50,50,50] at index 2 the sum is 100 and
														// the mirror is removed.
														for(int l=0;l<kastdeelIndexen[j];l++){

															kastdeelWidth += (kastdelen[l] as KastDeelVO).famWidth;
														}
														
														if (kastdeelWidth==100){
															kastdeel.onderdelen[i] = null;
														}
													}
													break;
											}
											break;
									
										case "draaideur":

											// mirror is NIET toegestaan
											if (kastdeel.deuren[0].positioning == "R") {
												kastdeel.onderdelen[i] = null;
											}
											break;
									}
									
									// mag NIET in kast passen!
									for (int k=0;k<ko.ySlots;k++){
										
										if (kastdeel.onderdelenrechts[i + k] != null && kastdeel.onderdelenrechts[i + k].famWidth + ko.famWidth > kastdeel.famWidth){
											kastdeel.onderdelenrechts[i + k] = null;
											break;
										}
									}
									break;
							}
						}
					}
					// The right column is checked after the left column for the same row, so
					// left-side removals at this row are already visible.
					if (kastdeel.onderdelenrechts[i] != null){
						
						KastOnderdeelVO ko			= kastdeel.onderdelenrechts[i];
						
						// onderdelen in een rekje hoger dan hoogte kastdeel mogen alsnog weg
						if (i + ko.ySlots > kastdeel.ySlots){
							kastdeel.onderdelenrechts[i] = null;
							continue;
						}
						// broodplank & verlichte broodplank mag niet erboven!
						if (i < legplankSlot && i + ko.ySlots >= legplankSlot){
							kastdeel.onderdelenrechts[i] = null;
							continue;
						}
						
						switch(ko.type){
							
							case "legplank":
							case "mand_180":
							case "mand_85":
							case "mand_schoenen":
								// Shelves and baskets are not expected in the right column; they
								// are logged but left in place.
								Debug.LogError(ko.type + " gevonden in rechterkolom kastdeel");
								continue;
							
							case "ladenblok":
								// Only drawer blocks reach the resizing and placement checks after
								// this switch; every other case continues to the next row.
								break;

							case "spiegel":
							
								switch(kast.deurType){
							
									case "zweefdeur":
										switch (kast.deurBeslag.famWidth) {
											case 75: // 75cm
												
												if (kastdeel.famWidth == 75 || kastdeel.famWidth ==100){
													
													// The right-column mirror rules match the
													// left-column ones but apply to the first section
													// (index 0) instead of the last.
													if (kastdeelIndexen[j]==0){
														
														kastdeel.onderdelenrechts[i] = null;
													}
												}
												break;

											case 100: // 100cm
											
												if (kastdeel.famWidth ==100){
													
													if (kastdeelIndexen[j]==0){														

														kastdeel.onderdelenrechts[i] = null;
													}
												}
												else if (kastdeel.famWidth ==50 && kastdeelIndexen[j]==1 && (kastdelen[kastdeelIndexen[j]-1] as KastDeelVO).famWidth == 50){
													
													kastdeel.onderdelenrechts[i] = null;
												}
												break;
										}
										break;
								
									case "draaideur":

										// mirror is NIET toegestaan
										if (kastdeel.deuren[0].positioning == "L" || kastdeel.deuren[1] != null) {
											kastdeel.onderdelenrechts[i] = null;
										}
										break;
								}

								// mag NIET in kast passen!
								for (int k=0;k<ko.ySlots;k++){
									
									// Here the mirror itself is removed when an overlapping left
									// part plus the mirror is wider than the section.
									if (kastdeel.onderdelen[i + k] != null && kastdeel.onderdelen[i + k].famWidth + ko.famWidth > kastdeel.famWidth){
										kastdeel.onderdelenrechts[i] = null;
										break;
									}
								}
								continue;

							default:
								continue;
						}

						// A right-column drawer block wider than its section is swapped for the
						// catalog block at the section width.
						if (ko.famWidth > kastdeel.famWidth){
								string newLadenBlokId		= ko.id.Replace(ko.famWidth.ToString(), kastdeel.famWidth.ToString());
								kastdeel.onderdelenrechts[i] 	= partsManager.allParts[newLadenBlokId] as KastOnderdeelVO;
						}

						// check vervolgens op basis van positie en breedte van ladenblok
						
						// 1 : check if the ladenblok is one of the initial types
						// 1.a check for left-to-right orientation 				:: i>0 && row[i-1] is ladenblok				
						// 1.b check for right-to-left orientation				:: row[i-1] is ladenblok(ySlots LEFT)
						
						if (i>0){
							// if the ladenblok at i-1 is not in the above mentions positions (1a,1b)	
								if(i >= ko.ySlots && kastdeel.onderdelenrechts[i-ko.ySlots] != null && kastdeel.onderdelenrechts[i-ko.ySlots].type == "ladenblok"){
									// is ok
								}
								else if(i >= ko.ySlots && kastdeel.onderdelen[i-ko.ySlots] != null && kastdeel.onderdelen[i-ko.ySlots].id == "LadeBlok_100"){
									// is ok
								}
								// any other ladenblok is NOT ok
								else{
									// A right-column drawer block below row 0 is kept only when
									// the row ko.ySlots earlier holds another right drawer block
									// or the left part "LadeBlok_100"; e.g. a 2-row block at i=4
									// checks row 2.
									kastdeel.onderdelenrechts[i] = null;
									continue;
								}
						}
						
						// 2 : check for width
						for (int k=0;k<ko.ySlots;k++){
							
							// If only for width of ladenblok
							if (kastdeel.onderdelen[i + k] != null && kastdeel.onderdelen[i + k].famWidth + ko.famWidth > kastdeel.famWidth){
								// Unlike the left-column loop, this removes the right-column block
								// itself when it does not fit beside the left parts.
								kastdeel.onderdelenrechts[i] = null;
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Without an argument, uses the door found by a fixed stock id. The result is 18 plus the
		/// door width divided by sqrt(2): width 50 gives sqrt(2500/2) = 35.36, so 53.36.
		/// </summary>
		public float HoekkastDepthFront(KastDeurVO _kastDeur = null){
			
			float output = 0;
			KastDeurVO deur = _kastDeur ?? partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;

			if (deur != null){
				// diepte deur - diepte achter kant
				// 18mm = diepte kast
				output 	= 18 + (float)System.Math.Sqrt((System.Math.Pow(deur._3d.width,2)/2));
			}

			// Stays 0 when no KastDeurVO is found.
			return output;
		}
	}
}
