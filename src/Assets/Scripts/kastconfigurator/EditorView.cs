/*
 * Builds the clickable edit overlay for a TotaalVO configuration. UpdateEditLayers destroys any
 * previous overlay and creates a fresh scaled container with links, achter and rechts groups.
 * drawEditLayers then walks every kast and kastdeel and, for each Edit*Layer flag that is set,
 * draws frames with buttons for the kast, kastdelen, doors, handles, interior slots and lighting.
 * Every frame goes through drawEditFrame_v2, which takes buttons from its caller or from
 * listValidEditButtons and instantiates prefabs loaded in init through drawButton_v2. The walk
 * keeps its position in shared fields that each new button copies, so init must run first and
 * UpdateEditLayers must run before drawEditLayers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator {
	
	/// <summary>
	/// Strange IoC view whose clicks leave only through the injected dispatcher.
	/// </summary>
	public class EditorView : View {
		
		/// <summary>
		/// Event key onClick uses to forward a button's action string.
		/// </summary>
		public const string BUTTON_CLICKED = "EDIT_BUTTON_CLICKED";
		/// <summary>
		/// Event key onEditLayerButtonClick uses to forward the data of a clicked overlay button.
		/// </summary>
		public const string EDITLAYER_CLICKED = "EDITLAYER_CLICKED";

		/// <summary>
		/// Layer switches read while drawing, each enabling one kind of frame;
		/// EditSelectKastdeelLayer draws no frame of its own but adds a select or marked button to
		/// KastDeel frames.
		/// </summary>
		public bool EditKastLayer = false;
		public bool EditSelectKastdeelLayer = false;
		public bool EditKastdeelLayer = false;
		public bool EditInterieurLayer = false;
		public bool EditVerlichtingLayer = false;
		public bool EditDeurLayer = false;
		public bool EditDeurgreepLayer = false;

		[Inject] public IEventDispatcher dispatcher { get; set; }
		[Inject] public IStateManager stateManager { get; set; }
		[Inject] public IPartsManager partsManager { get; set; }
		[Inject] public IKastManager kastManager { get; set; }

		/// <summary>
		/// Prefab components that drawButton_v2 looks up by GameObject name; init adds to this list
		/// without creating it, so the list must already exist.
		/// </summary>
		public List<MonoBehaviour> editButtons;
		/// <summary>
		/// Every instantiated button, kept so UpdateEditLayers can detach its click listener before
		/// the overlay is destroyed.
		/// </summary>
		private List<AbstractButtonEditComponent> buttonList;

		/// <summary>
		/// Half of plankDikte lifts the plank-height anchor used for the add-kastdeel and remove
		/// buttons.
		/// </summary>
		private float plankDikte = 18f;
		/// <summary>
		/// The container is scaled by 1/globalScale, so everything below it is placed in
		/// configuration units.
		/// </summary>
		private float globalScale = 1000f;
		/// <summary>
		/// Height of one y slot; slot n sits at baseHeightInterior + n*gridHeight, so slot 7 sits
		/// at 66 + 7*32 = 290.
		/// </summary>
		private float gridHeight = 32f;
		private float baseHeightInterior = 66f;
		
		/// <summary>
		/// Root of the overlay, rebuilt by each UpdateEditLayers call.
		/// </summary>
		private GameObject containerGO;
		private GameObject partGO;
		/// <summary>
		/// Group parents chosen per kast by drawContainerGroup from that kast's rotation.
		/// </summary>
		private GameObject links;
		private GameObject achter;
		private GameObject rechts;
		
		/// <summary>
		/// Cursor of the drawing walk; drawEditFrame_v2 and drawButton_v2 read these fields, so the
		/// stamped indices always describe the kast, kastdeel and slot being drawn.
		/// </summary>
		private int indexKast;
		private int indexKastdeel;
		private int indexYSlot;
		private string positioning;
		private string deurType;

		/// <summary>
		/// Text path that mirrors the hierarchy being built; drawContainerGroup and drawContainer
		/// append to it, and drawEditLayers trims each kast's segment.
		/// </summary>
		private string pathToGO;
		
		private TotaalVO _totaalConfig;
		
		/// <summary>
		/// Copied from the configuration so only the active kast or kastdeel receives the full set
		/// of edit buttons.
		/// </summary>
		private int activeKast;
		private int activeKastdeel;
		
		/// <summary>
		/// Per-kastdeel column data set by drawEditInterieurLayer_v2: the parts in each y slot of
		/// the left and right column.
		/// </summary>
		private KastOnderdeelVO[] partsLinks;
		private KastOnderdeelVO[] partsRechts;
		/// <summary>
		/// Last occupant hit while scanning; findPossiblePositionsPart_v2 uses it to reject
		/// positions that collide in width.
		/// </summary>
		private KastOnderdeelVO partFound = null;
		private KastOnderdeelVO selectedPart;
		
		/// <summary>
		/// Slot states per column: 0 is free, 1 is occupied and 2 is reserved for hinges under a
		/// draaideur.
		/// </summary>
		private int[] slotsLinks;
		private int[] slotsRechts;

		/// <summary>
		/// Total kastdeel width, compared against maxKastBreedte to decide whether add and widen
		/// buttons appear.
		/// </summary>
		private float kastbreedte = 0f;
		private float maxKastBreedte;

		/// <summary>
		/// Colour given to every frame; drawEditLayers sets it per kast.
		/// </summary>
		private Color32 framecolor;
		
		public EditorView ( ) { }
		
		/// <summary>
		/// Loads the button prefabs from two resource folders into editButtons and creates
		/// buttonList, which drawButton_v2 needs before any drawing.
		/// </summary>
		public void init ( ) {
			
			// mini sprites zonder achtergrond
			UnityEngine.Object[] inventory_buttons = Resources.LoadAll("buttons/Editor/new_components", typeof(ButtonComponent));
			foreach (ButtonComponent but in inventory_buttons) {
				editButtons.Add(but);
			}

			// transparante gesloten buttons met een achtergrond
			UnityEngine.Object[] closed_buttons = Resources.LoadAll("buttons/Editor/v1.3", typeof(AbstractButtonEditComponent));
			foreach (AbstractButtonEditComponent but in closed_buttons) {
				editButtons.Add(but);
			}

			// UpdateEditLayers tolerates a null list, but drawButton_v2 adds to it without
			// checking.
			buttonList = new List<AbstractButtonEditComponent>();
		}

		#region actionPerformers ------------------------------------------------
		
		/// <summary>
		/// Forwards the clicked button's action string; the cast throws if the event data holds
		/// anything other than a string.
		/// </summary>
		public void onClick(IEvent evt) {
			string action = (string) evt.data;
			dispatcher.Dispatch(BUTTON_CLICKED, action);
		}
		
		#endregion
		
		/** Drawing Functions --------------------------------------------------*/
		
		public void UpdateEditLayers () {
			// Listeners are detached before the list is cleared, because afterwards the old
			// buttons can no longer be reached.
			if(buttonList!=null) {
				for(int i = 0; i < buttonList.Count; i++) {
					if(buttonList[i].dispatcher!=null) {
						buttonList[i].dispatcher.RemoveListener("CLICK", onEditLayerButtonClick);
					}
				}
				buttonList.Clear();
			}
			
			// Destroying the container also removes every frame and button below it.
			if(containerGO!=null)  Destroy(containerGO);

			Vector3 _containerposition = this.kastManager.totaalConfig._3d.localPosition;
			
			float _containerX = _containerposition.x;
			// Z offset is used only when the right depth exceeds the left: depthRight 600 and
			// depthLeft 500 give (600 - 500)/1000 = 0.1, already in scaled units, while X is
			// divided at the next assignment.
			float _containerZ = (this.kastManager.totaalConfig.depthRight > this.kastManager.totaalConfig.depthLeft) ? ((this.kastManager.totaalConfig.depthRight - this.kastManager.totaalConfig.depthLeft)/globalScale) : 0;
			
			string _name = "Container";
			pathToGO = "ViewGO/EditorView/"+_name+"/";
			containerGO = new GameObject(_name);
			containerGO.isStatic = true;
			containerGO.transform.parent = this.transform;
			// At this scale, children can use configuration values such as 286 or 493 directly as
			// positions and sizes.
			containerGO.transform.localScale = new Vector3 (1f / globalScale, 1f / globalScale, 1f / globalScale);
			containerGO.transform.localPosition = new Vector3(_containerX/globalScale, 0, _containerZ);
			
			links = new GameObject("LinksEditor");
			achter = new GameObject("AchterEditor");
			rechts = new GameObject("RechtsEditor");
			// Passing false keeps the groups at the container's local origin.
			links.transform.SetParent(containerGO.transform, false);
			achter.transform.SetParent(containerGO.transform, false);
			rechts.transform.SetParent(containerGO.transform, false);
			
			// Sums every kastdeel width across all kasten; only the first kast's deurType lowers
			// the limit, to 6100*0.66 = 4026 for a zweefdeur.
			kastbreedte = 0f;
			maxKastBreedte = 6100f;
			if(this.kastManager.totaalConfig.Kasten.Count>0) {
				foreach(KastVO kast in this.kastManager.totaalConfig.Kasten) {
					foreach(KastDeelVO kastdeel in kast.kastdelen) {
						kastbreedte += kastdeel.breedte;
					}
				}
				if(this.kastManager.totaalConfig.Kasten[0].deurType == "zweefdeur") {
					maxKastBreedte *= .66f;
				}
			}
		}
		
		/// <summary>
		/// Draws the overlay for the given configuration into the container built by
		/// UpdateEditLayers; a null configuration is logged and nothing is drawn.
		/// </summary>
		public void drawEditLayers(TotaalVO _totaal) {
			
			_totaalConfig = _totaal;
			
			if(_totaalConfig==null) {
				Debug.LogError("Totaalconfig ontbreekt");
				return;
			}

			activeKast = _totaalConfig.activeKast;
			activeKastdeel = _totaalConfig.activeKastdeel;

			GameObject _parentGO=containerGO;
			// Uses the field indexKast as the loop variable, so nested drawing calls and every new
			// button see the current kast.
			for(indexKast=0; indexKast<_totaalConfig.Kasten.Count;indexKast++) {
				KastVO kast = this._totaalConfig.Kasten[indexKast];
				deurType = kast.deurType;
				GameObject kastGO = new GameObject();
				kastGO.isStatic = true;
				string _containerName = "kast_"+indexKast;
				
				framecolor = KastConfiguratorConfig.edit_frame_color;
				_3D _frameSize = new _3D();
				// Each kast is parented under links, achter or rechts, depending on its rotation.
				_parentGO = drawContainerGroup(kast, _parentGO);
				kastGO = drawContainer(kastGO, _containerName, kast._3d, _parentGO);
				
				// A kast with no kastdelen gets only its container and no frames.
				if(kast.kastdelen.Count>0) {
					if(EditKastLayer) {
						_frameSize.width += kast._3d.width;
						_frameSize.height += kast._3d.height;
						drawEditFrame_v2(kastGO, _frameSize, "Kast");
					}
					// Zweefdeur doors belong to the whole kast and are drawn here; draaideur doors
					// are drawn per kastdeel in drawKastdeelLayer.
					if(deurType=="zweefdeur") {
						if(EditDeurLayer) this.drawEditDeurLayer(kast.deuren, kastGO);
					}
					this.drawKastdeelLayer(kast, kastGO);
				}
				
				// Removes this kast's container segment so the next kast's path starts again at
				// the group.
				pathToGO = pathToGO.Replace("Container_"+_containerName+"/", string.Empty);
			}

		}
		
		/// <summary>
		/// Creates a container per kastdeel under the kast and draws the enabled layers for it,
		/// with indexKastdeel serving as the loop field.
		/// </summary>
		private void drawKastdeelLayer(KastVO _kast, GameObject _parentGO) {
			
			ArrayList kastdelen = _kast.kastdelen;
			for(indexKastdeel=0; indexKastdeel<kastdelen.Count;indexKastdeel++) {
				GameObject kastdeelGO = new GameObject();
				KastDeelVO _kastdeel = (KastDeelVO) kastdelen[indexKastdeel];
				string _containerName = "kastdeel_"+indexKast+"_"+indexKastdeel;

				kastdeelGO = drawContainer(kastdeelGO, _containerName, _kastdeel._3d, _parentGO);
				kastdeelGO.isStatic = true;
				
				_3D _frameSize = new _3D();
				_frameSize.width = _kastdeel._3d.width;
				_frameSize.height = _kastdeel._3d.height;
				
				// A hoek kastdeel is turned by half its stored rotation and framed at the width of
				// the stock 50 basis part; it never gets the interior layer.
				if(_kastdeel.type == "hoek") {
					kastdeelGO.transform.localRotation *= Quaternion.Euler(_kastdeel._3d.rotation * 0.5f);
					_frameSize.width = (partsManager.allParts["stock_draaideur_basis_wit_50"]._3d.width);
				} 
				else if(EditInterieurLayer) this.drawEditInterieurLayer_v2(_kastdeel, kastdeelGO);
				
				// Door and handle frames appear per kastdeel only for draaideur kasten.
				if(deurType=="draaideur") {
					if(EditDeurLayer) this.drawEditDeurLayer(_kastdeel.deuren, kastdeelGO);
					if(EditDeurgreepLayer) drawEditDeurgreepLayer(_kastdeel.deuren, kastdeelGO);
				}
				if(EditKastdeelLayer) drawEditFrame_v2(kastdeelGO, _frameSize, "KastDeel");
				if(EditVerlichtingLayer) drawEditVerlichtingFrame(_kastdeel, kastdeelGO);
			}
		}
		
		/// <summary>
		/// Draws a frame for the first two non-null doors; a zweefdeur door is half the kast width
		/// wide.
		/// </summary>
		private void drawEditDeurLayer(KastDeurVO[] _deuren, GameObject _parentGO) {
			for(int i=0;i<_deuren.Length;i++) {
				if(_deuren[i] != null) {
					_3D _frameSize = new _3D();
					if(_deuren[i].type=="zweefdeur") {
						_frameSize.width += _totaalConfig.Kasten[indexKast]._3d.width/2;
					} else {
						_frameSize.width += _deuren[i]._3d.width;
					}
					_frameSize.localPosition += _deuren[i]._3d.localPosition;
					_frameSize.height += _deuren[i]._3d.height;
					_frameSize.localScale += _deuren[i]._3d.localScale;
					_frameSize.localRotation *= _deuren[i]._3d.localRotation;
					// Only indices 0 and 1 produce frames; any later door is measured but never
					// drawn.
					if(i==0) {
						drawEditFrame_v2(_parentGO, _frameSize, "KastDeur");
					} else if(i==1) {
						// second door for zweefdeuren 
						if(deurType=="zweefdeur") {
							// The second door is shifted right by one door width for a zweefdeur,
							// or by a fixed 493 otherwise.
							_frameSize.localPosition += Vector3.right * _frameSize.width;
						} else {
							_frameSize.localPosition += Vector3.right * 493;
						}
						// While the second door is drawn, its buttons receive kastdeelIndex minus
						// 100; for kastdeel 2 that is -98. The value is restored immediately
						// afterwards.
						indexKastdeel -= 100;
						drawEditFrame_v2(_parentGO, _frameSize, "KastDeur");
						indexKastdeel += 100;
					}
				}
			}
		}
		
		/// <summary>
		/// Draws a handle frame only for a single door that is not one of the two empty ids;
		/// _deuren[1] is read, so the array needs at least two entries.
		/// </summary>
		private void drawEditDeurgreepLayer(KastDeurVO[] _deuren, GameObject _parentGO) {
			
			positioning = _deuren[0].positioning;
			if(_deuren[1] == null && _deuren[0].id!="stock_draaideur_leeg" && _deuren[0].id!="draaideur_200_leeg") {
				_3D _frameSize = new _3D();
				// Frame width is half the door minus 50, height 286, centred vertically: a door
				// 2000 high gives y = (66 + 2000 - 286)/2 = 890.
				_frameSize.width += _deuren[0]._3d.width / 2 - 50;
				_frameSize.height += 286;
				_frameSize.localPosition += Vector3.up * (baseHeightInterior+_deuren[0]._3d.height - _frameSize.height) / 2;
				
				// A handle on the left gets a move-right button; otherwise the frame moves to the
				// right edge and gets a move-left button.
				if(positioning == "L") {
					drawEditFrame_v2(_parentGO, _frameSize, "Greep", "but_editor_right");
				} else {
					_frameSize.localPosition += Vector3.right * (_deuren[0]._3d.width - _frameSize.width);
					drawEditFrame_v2(_parentGO, _frameSize, "Greep", "but_editor_left");
				}
			}
		}
		
		/// <summary>
		/// Computes where the selected part can go in this kastdeel and draws remove frames for
		/// existing parts. partsManager.selectedPart must be a KastOnderdeelVO, because the as cast
		/// gives null otherwise and the next member access throws.
		/// </summary>
		private void drawEditInterieurLayer_v2(KastDeelVO _kastdeel, GameObject _parentGO) {
			selectedPart = this.partsManager.selectedPart as KastOnderdeelVO;
			
			partsLinks = _kastdeel.onderdelen;
			partsRechts = _kastdeel.onderdelenrechts;
			
			slotsLinks = _kastdeel.slotsLinks;
			slotsRechts = _kastdeel.slotsRechts;
			
			positioning = "L";
			
			int itemWidth = this.selectedPart.famWidth;
			
			int ySlots = selectedPart.ySlots;
			
			// Slots must be updated from the current parts before free positions are searched; the
			// part's ySlots becomes the scan step.
			this.updateSlotsAndDrawEditPartButtons_v2(_kastdeel, _parentGO);
			
			// An autoFit part takes the full kastdeel width, except a mand_180 in a 75-wide
			// kastdeel.
			if(selectedPart.logic=="autoFit") {
				if(selectedPart.type=="mand_180" && _kastdeel.famWidth == 75) {
					// geen mand 180 in een 75 breed kastdeel plaatsen als er een 85er in past
				} else { // anders
					itemWidth = _kastdeel.famWidth;
				}
			} 
			
			
			// Full-width, fitInBigger and autoMirror parts are scanned in the left column; the
			// right column is scanned only when the part is narrower. For example, a fitInBigger
			// part of width 50 in a 100 kastdeel gets both columns.
			if(itemWidth == _kastdeel.famWidth || selectedPart.logic=="fitInBigger" || selectedPart.logic == "autoMirror") {// MANDEN EN LADEN fitInBigger, anders spiegels
				positioning="L";// default
				// loop slotsLinks
				findPossiblePositionsPart_v2(_kastdeel, _parentGO, slotsLinks, partsLinks, ySlots);
				
				if(itemWidth<_kastdeel.famWidth) {
					positioning = "R";
					findPossiblePositionsPart_v2(_kastdeel, _parentGO, slotsRechts, partsRechts, ySlots);
				}
				
			}
			
		}
		
		/// <summary>
		/// Walks all y slots once, rebuilding both slot columns from the parts and drawing a remove
		/// frame on each part found. skipSlots carries a part's height forward, so a part at slot 4
		/// with ySlots 3 marks slots 5 and 6 as occupied.
		/// </summary>
		private void updateSlotsAndDrawEditPartButtons_v2 (KastDeelVO _kastdeel, GameObject _parentGO) {
			
			int skipSlotsLinks = 0;
			int skipSlotsRechts = 0;
			// update slots
			
			
			for(int ys=0; ys<partsLinks.Length; ys++) {
				
				if(ys < skipSlotsLinks) {
					slotsLinks[ys] = 1;
				} else if (partsLinks[ys] != null) {
					partFound = partsLinks[ys];
					
					positioning="L";
					indexYSlot = ys;
					// doNotList and verlichting parts still occupy their slot but get no remove
					// frame here.
					if(partFound.logic != "doNotList" && partFound.type != "verlichting") {
						string buttonName = "but_editor_remove_accessoire";
						_3D _partSize = new _3D();
						_partSize.height += partFound._3d.height;
						float _partWidth = (partFound.famWidth == _kastdeel.famWidth) ? _kastdeel._3d.width : partFound._3d.width;
						// Widths under 100 are widened to 100.
						_partSize.width += (_partWidth<100) ? 100 : _partWidth; // kleine spiegels minimum 100
						
						// A right-column part is aligned to the right edge: in a kastdeel 1000
						// wide, a part 500 wide shifts by 500.
						float shiftX = (positioning == "L") ? 0 : _kastdeel._3d.width - _partSize.width;
						_partSize.localPosition += new Vector3(shiftX, baseHeightInterior+ys*gridHeight, 0);
						this.drawEditFrame_v2(_parentGO, _partSize, "KastOnderdeel", buttonName);
					}
					
					slotsLinks[ys] = 1;
					// A legplank occupies only its own slot; a full-width part also blocks the
					// same slots in the other column.
					if(partFound.type != "legplank") skipSlotsLinks = ys + partsLinks[ys].ySlots;
					if(partFound.famWidth == _kastdeel.famWidth) {
						slotsRechts[ys] = 1;
						skipSlotsRechts = skipSlotsLinks;
					}
				} else {
					slotsLinks[ys] = 0;
				}
				
				if(ys < skipSlotsRechts) {
					slotsRechts[ys] = 1;
				} else if(partsRechts[ys] != null) {
					partFound = partsRechts[ys];
					
					positioning="R";
					indexYSlot = ys;
					_3D _partSize = new _3D();
					_partSize.height += partFound._3d.height;
					float _partWidth = (partFound.famWidth == _kastdeel.famWidth) ? _kastdeel._3d.width : partFound._3d.width;
					_partSize.width += (_partWidth<100) ? 100 : _partWidth; // kleine spiegels minimum 100
					
					float shiftX = (positioning == "L") ? 0 : _kastdeel._3d.width - _partSize.width;
					_partSize.localPosition += new Vector3(shiftX, baseHeightInterior+ys*gridHeight, 0);
					this.drawEditFrame_v2(_parentGO, _partSize, "KastOnderdeel", "but_editor_remove_accessoire");
					slotsRechts[ys] = 1;
					skipSlotsRechts = ys + partsRechts[ys].ySlots;
					if(partFound.famWidth == _kastdeel.famWidth) {
						slotsLinks[ys] = 1;
						skipSlotsLinks = skipSlotsRechts;
					}
				} else {
					// A left legplank leaves its right slot marked, so the plank counts for both
					// columns.
					if(slotsLinks[ys] == 1 && partsLinks[ys]!=null && partsLinks[ys].type == "legplank") {
						// van links naar rechts gaan met legplanken
					} else {
						slotsRechts[ys] = 0; 
					}
				}
				
			} // eind forloop next y slot
			
			// gehele kolommen blokkeren voor scharnieren onder de 2de deur met ruimte voor scharnieren
			// de breedten slots 1 en 2 zijn vastgelegd afhankelijk van het scharnier snippet uit BasicParts
			
			if(deurType=="draaideur") {
				
				// The BasicPartsSets key is vo plus famHeight, with "hoek" appended for corners; a
				// missing key makes the dictionary lookup throw.
				string basicPartsString = _kastdeel.vo+_kastdeel.famHeight;
				if(_kastdeel.type == "hoek") {
					basicPartsString += "hoek";
				}
				Dictionary<string, int[]> basicPartsSnippet = BasicPartsSets.basicParts[basicPartsString];
				
				// get values of both
				int[] _slotScharnieren = basicPartsSnippet["scharnier"];
				// Hinge slots are reserved in the column opposite the door's positioning, and only
				// where they are still free, so occupied slots keep the value 1.
				int[] _slotNonSelectedDeur = (_kastdeel.deuren[0].positioning=="L") ? slotsRechts : slotsLinks;
				foreach(int _slotNr in _slotScharnieren) {
					if(_slotNonSelectedDeur[_slotNr]==0) {
						_slotNonSelectedDeur[_slotNr] = 2;
					}
				}
			}
			
		}
		
		/// <summary>
		/// Scans one column from the bottom in steps of the part's ySlots and draws an add frame at
		/// every position the part fits. Type rules adjust the start and step, and setting i to the
		/// column length ends the scan at the bound check; a ladenblok or spiegel stops after its
		/// first frame.
		/// </summary>
		private void findPossiblePositionsPart_v2(KastDeelVO _kastdeel, GameObject _parentGO, int[] kastdeelKolom, KastOnderdeelVO[] partsKastdeelKolom, int step, float shiftX = 0f) {
			
			KastVO _kast = this._totaalConfig.Kasten[indexKast];
			for(int i=0; i<kastdeelKolom.Length;i+=step) {
				
				partFound = null;
				
				switch(this.selectedPart.type) {
				case "legplank":
					// Legplanken are offered every 7 slots, starting at slot 7.
					step = 7;
					if(i<7) i=7;
					break;
				case "mand_85":
				case "mand_180":
				case "mand_schoenen":
					// In a zweefdeur kast, baskets are allowed only in a 50-wide kastdeel that is
					// the first or last one.
					if(deurType=="zweefdeur") {
						if(_kastdeel.famWidth==50) {
							// manden blokkeren voor mand 180 en 200 in afwijkende kasten
							if(indexKastdeel == 0 || indexKastdeel == _kast.kastdelen.Count-1) {
							} else {
								i = kastdeelKolom.Length;
							}
						} else {
							i = kastdeelKolom.Length;
						}
					}
					// Shoe baskets never start below slot 3.
					if(selectedPart.type == "mand_schoenen" && i<3) i=3;
					break;
				case "spiegel":
					step = 1;
					// Mirrors step one slot at a time and start at slot 18 in a 230-high kastdeel,
					// otherwise at slot 12.
					int _maxMirrorSlot = (_kastdeel.famHeight == 230) ? 18 : 12;
					if(i<_maxMirrorSlot) i=_maxMirrorSlot;
					
					// uitstorten spiegels in zweefdeuren afhankelijk van locatie in kast
					switch(deurType) {
					case "zweefdeur":
						switch(_kast.deurBeslag.famWidth) {
						case 75:
							// blokkeer 1de kastdeel 7.5cm breed bij alles rechts behalve onderkasten
							if(_kastdeel.famWidth == 75 || _kastdeel.famWidth == 100) {
								if(	(indexKastdeel == 0 && positioning == "R") || // 1de kastdeel
									(indexKastdeel == _kast.kastdelen.Count-1 && positioning == "L") // laatste kastdeel
								) { // blokkeren
									i = kastdeelKolom.Length;
								}
							}
							break;
						case 100:
							if(_kastdeel.famWidth == 100) {
								if(	(indexKastdeel == 0 && positioning == "R") || // 1de kastdeel
									(indexKastdeel == _kast.kastdelen.Count-1 && positioning == "L") // laatste kastdeel
								) { // blokkeren
									i = kastdeelKolom.Length;
								}
							} else if (_kastdeel.famWidth == 50) {
								// With a 100 deurBeslag, a 50-wide kastdeel is blocked on the
								// right when it follows another 50 at index 1, and on the left
								// when the kastdelen before it sum to 100, for example 50 + 50.
								if(	(indexKastdeel == 1 && (_kast.kastdelen[indexKastdeel-1] as KastDeelVO).famWidth == 50 && positioning == "R") // 1de kastdeel
								) { // blokkeren
									i = kastdeelKolom.Length;
								} else {
									if(indexKastdeel > 0 && positioning == "L") {
										int totaalBreedte = 0;
										for(int j=0; j<indexKastdeel; j++) {
											totaalBreedte += ((KastDeelVO)_kast.kastdelen[j]).famWidth;
										}
										if(totaalBreedte==100) i = kastdeelKolom.Length;
									}
								}
							}
							break;
						}
						break;
					case "draaideur":
						// Under a draaideur, a mirror goes only in the column matching the door's
						// positioning, and never on the right when there is a second door.
						if((_kastdeel.deuren[0].positioning == "R" && positioning == "L") || _kastdeel.deuren[0].positioning == "L" && positioning == "R" || (_kastdeel.deuren[1]!=null && positioning == "R")) { // skip b/c mirror 
							i = kastdeelKolom.Length;
						}
						break;
					case "GEENDEUREN_TYPE":
					default:
						break;
					}
					break;
				default:
					break;
				}
				
				// als hij al te breed wordt stoppen met checken, anders de grenzen overschrijden
				if(i+selectedPart.ySlots >= kastdeelKolom.Length || ((this.selectedPart.famWidth != _kastdeel.famWidth && this.selectedPart.logic == string.Empty) || this.selectedPart.famWidth > _kastdeel.famWidth)) {
					break;
				}
				
				// Hinge-reserved slots (2) accept ladenbloks and baskets but no other parts.
				if(kastdeelKolom[i] == 0 || (kastdeelKolom[i] == 2 && (selectedPart.type=="ladenblok" || selectedPart.type=="mand_85" || selectedPart.type=="mand_180" || selectedPart.type=="mand_schoenen"))) {
					bool toevoegen = true;
					for(int offset=0; offset<selectedPart.ySlots; offset++) {

						// blokkeer slot 2 tot 7 als slot 1 al een  legplank is
						if(this.selectedPart.xSlots==2) {
							if(slotsLinks[i+offset] == 1) { // dan is het gelijk een legplank
								partFound = partsLinks[i+offset];
								toevoegen = false;
								break;
							}
							if(slotsRechts[i+offset] == 1) {
								partFound = partsRechts[i+offset];
								if(this.selectedPart.type=="ladenblok") i = kastdeelKolom.Length;
								toevoegen = false;
								break;
							}
						} else { // xslot==1
							
							// partFound falls back to the left part because full-width left parts
							// also mark right slots.
							if(kastdeelKolom[i+offset] == 1) {
								if(partsKastdeelKolom[i+offset] != null) {
									partFound = partsKastdeelKolom[i+offset];
								} else if(partsLinks[i+offset] != null) {
									partFound = partsLinks[i+offset];
								}
								toevoegen = false;
								break;
							}
							if(kastdeelKolom[i+offset] == 2 && selectedPart.type=="spiegel") {
								toevoegen = false;
								break;
							}
						}
						// Records an occupant in the other column at the same height, for the
						// width check below.
						switch(positioning) {
						case "L":
							if(slotsRechts[i+offset]==1) {
								partFound = partsRechts[i+offset];
							}
							break;
						case "R":
							if(slotsLinks[i+offset]==1) {
								partFound = partsLinks[i+offset];
							}
							break;
						default:
							Debug.LogError("Ongeldige positioning");
							break;
						}
						
						// Two parts that together exceed the kastdeel width collide; the index
						// jumps over the occupant. For ySlots 14 and step 7, i grows by 7 and the
						// loop adds 7 more.
						if(partFound!=null && partFound.famWidth + this.selectedPart.famWidth > _kastdeel.famWidth) 
						{ // nog een extra indexBoost voor de toekomstige plus
							i += Mathf.Max(partFound.ySlots/step - 1, 0)*step;
							toevoegen = false;
							break;
						}
						
					}
					
					// A ladenblok must sit at slot 0 or directly on another ladenblok at least as
					// wide; any other situation ends the scan.
					if(selectedPart.type=="ladenblok") {
						// aantal restricties toevoegen voor 85, dienbladen en legplanken
						if(partFound!=null && partFound.type!="ladenblok") {
							toevoegen = false;
							i=kastdeelKolom.Length; // <<-- stoppen met geen vervolg laden / cases
							break;
						}
						if(i>0) {
							if(partsKastdeelKolom[i-step]!=null) {
								if(partsKastdeelKolom[i-step].type!="ladenblok") { toevoegen = false; 
									i=kastdeelKolom.Length; // <<-- stoppen met geen vervolg laden / cases
									break; }
								if(partsKastdeelKolom[i-step].famWidth<this.selectedPart.famWidth) {
									toevoegen = false; 
									i=kastdeelKolom.Length; // <<-- stoppen met geen vervolg laden / cases
									break; }
							} else {
								
								// On the right with nothing below in its own column, a left part
								// below must be a full-width ladenblok; on the left, an empty slot
								// below always ends the scan.
								if(positioning=="R") {
									if(partsLinks[i-step]!=null) {
										if(partsLinks[i-step].type!="ladenblok" || partsLinks[i-step].famWidth!=_kastdeel.famWidth) {
											toevoegen = false; 
											i=kastdeelKolom.Length; // <<-- stoppen met geen vervolg laden / cases
											break;
										}
									}
								} else {
									toevoegen = false; 
									i=kastdeelKolom.Length; // <<-- stoppen met geen vervolg laden / cases
									break;
								}
							}
						}
					}
					
					//  blokkeren voor legplanken in/onder scharnieren en in areas waar deurdecor in mag
					if(slotsLinks[i] == 2 || slotsRechts[i] == 2) {
						if(selectedPart.type=="legplank") {
							toevoegen = false;
						}
					}
					
					if(toevoegen) {
						indexYSlot = i;
						
						_3D _partSize = new _3D();
						// autoFit and full-width parts span the kastdeel width, and anything
						// narrower than 100 is widened to 100.
						float _partWidth = (selectedPart.logic == "autoFit" || this.selectedPart.famWidth == _kastdeel.famWidth) ? _kastdeel._3d.width : selectedPart._3d.width;
						// parts never smaller than 100mm except for basis etc
						_partSize.width += (_partWidth<100) ? 100 : _partWidth; // kleine spiegels minimum 100
						_partSize.height += selectedPart._3d.height;
						
						float partShiftX = (positioning == "L") ? 0 : _kastdeel._3d.width - _partSize.width;
						_partSize.localPosition += new Vector3(partShiftX, baseHeightInterior+i*gridHeight, 0);
						
						this.drawEditFrame_v2(_parentGO, _partSize, "KastOnderdeel", "but_editor_add_accessoire");
						
						if(this.selectedPart.type == "ladenblok" || this.selectedPart.type == "spiegel") {
							break;
						}
					}
				} else { // checken of we laden/spiegels erbij kunnen als het niet mag
					if(this.selectedPart.type == "ladenblok") { // blokkeren waar plek is, behalve onderkasten
						// A 50-wide ladenblok on the right continues past right ladenbloks and
						// stops at other parts or at a left part that is not a full-width
						// ladenblok; on the left it continues only past ladenbloks.
						if(this.selectedPart.famWidth == 50) {
							if(positioning=="R") {
								if(partsKastdeelKolom[i] != null && partsKastdeelKolom[i].type == "ladenblok") {
									continue;
								}
								if(partsKastdeelKolom[i] != null && partsKastdeelKolom[i].type != "ladenblok") {
									break;
								}
								if(this.partsLinks[i] != null && (this.partsLinks[i].type != "ladenblok" || (this.partsLinks[i].type == "ladenblok" && this.partsLinks[i].famWidth != _kastdeel.famWidth))) {
									break;
								}
							} else {
								if(partsKastdeelKolom[i] == null || partsKastdeelKolom[i].type != "ladenblok") {
									break;
								}
							}
						} else {
							// A wider ladenblok stops at a left part that is not a ladenblok or is
							// narrower than itself.
							if(this.partsLinks[i] != null && (this.partsLinks[i].type != "ladenblok" || this.selectedPart.famWidth > this.partsLinks[i].famWidth)) {
								break;
							}
						}
					}
				}
				
				
			}
		}
		
		/// <summary>
		/// Draws lighting frames three grid slots high, ending at slot j: j = 10 gives y = 66 +
		/// 8*32 = 322. An existing verlichting gets a remove frame; the top slot and slots directly
		/// under a legplank get an add frame.
		/// </summary>
		private void drawEditVerlichtingFrame(KastDeelVO _kastdeel, GameObject _parentGO) {
			selectedPart = this.partsManager.selectedPart as KastOnderdeelVO;
			
			int slotAmount = _kastdeel.onderdelen.Length;
			bool addFrame = false;
			float frameHeight = 3*gridHeight;
			
			float frameWidth = _kastdeel._3d.width;
			float yPosition = 0;
			string buttonName = string.Empty;
			
			if(_kastdeel.famWidth == 68) {
				// A 68-wide kastdeel is framed at the width of the stock 50 basis part.
				frameWidth = partsManager.allParts["stock_draaideur_basis_wit_50"]._3d.width;
			}
			for(int j=0; j<slotAmount; j++) {
				addFrame = false;
				if(_kastdeel.onderdelen[j]!=null) {
					KastOnderdeelVO part = _kastdeel.onderdelen[j];
					if(part.type=="verlichting") {
						addFrame = true;
						buttonName = "but_editor_remove_accessoire";
					} else {j+= part.ySlots;}
				} else if(j==slotAmount-1) {
					addFrame = true;
					buttonName = "but_editor_add_accessoire";
				} else  if(_kastdeel.onderdelen[j+1]!=null && _kastdeel.onderdelen[j+1].type=="legplank") {
					addFrame = true;
					buttonName = "but_editor_add_accessoire";
				}
				if(addFrame) {
					yPosition = this.baseHeightInterior + (j-2)*gridHeight;
					_3D _frameSize = new _3D();
					_frameSize.localPosition = Vector3.up * yPosition;
					_frameSize.width = frameWidth;
					_frameSize.height = frameHeight;
					indexYSlot = j;
					positioning = "L";
					this.drawEditFrame_v2(_parentGO, _frameSize, "KastOnderdeel", buttonName);
					// After a frame, the next slot is skipped as well.
					j++;
				}
			}
			
		}
		
		/// <summary>
		/// Removes any earlier group segment from the path and picks the group from the kast's Y
		/// rotation rounded to whole degrees: 270 gives links, unless the first kastdeel is a hoek;
		/// 90 gives rechts; everything else gives achter. The groups exist only after
		/// UpdateEditLayers.
		/// </summary>
		private GameObject drawContainerGroup(KastVO _kast, GameObject _parentGO) {
			pathToGO = pathToGO.Replace("/links/", "/");
			pathToGO = pathToGO.Replace("/achter/", "/");
			pathToGO = pathToGO.Replace("/rechts/", "/");
			int rotation = (int) Mathf.Round(_kast._3d.localRotation.eulerAngles.y);
			if(rotation==270){
				if(_kast.kastdelen.Count>0 && (((KastDeelVO) _kast.kastdelen[0]).type != "hoek")) {
					_parentGO = links;
					pathToGO += "links/";
				} else {
					_parentGO = achter;
					pathToGO += "achter/";
				}
			} else if (rotation==90) {
				_parentGO = rechts;
				pathToGO += "rechts/";
			} else { 
				_parentGO = achter;
				pathToGO += "achter/";
			}
			return _parentGO;
		}
		
		/// <summary>
		/// Renames, parents (keeping local values) and positions a container from its _3D data,
		/// then appends its name to the path.
		/// </summary>
		private GameObject drawContainer(GameObject _container, string _name, _3D _3d, GameObject _parent) {
			
			_name = "Container_"+_name;
			_container.name = _name;
			_container.transform.SetParent(_parent.transform, false);
			_container.transform.localPosition = _3d.localPosition;
			_container.transform.localRotation = _3d.localRotation;
			
			pathToGO = pathToGO + _name + "/";
			
			return _container;
		}
		
		/// <summary>
		/// Creates one frame on the UIEditlayer layer with its buttons; category decides the extra
		/// height, the z offset and the border, and buttons come from _buttonName or from
		/// listValidEditButtons.
		/// </summary>
		private void drawEditFrame_v2(GameObject _parentGO, _3D _3d, string _category, string _buttonName = null) {
			
			string goName = "edit_"+_category;
			
			GameObject goEditFrame = new GameObject(goName);
			Frame frameMovie = goEditFrame.AddComponent<Frame>();
			AbstractButtonEditComponent editButton = null;
			
			goEditFrame.transform.SetParent(_parentGO.transform, false);
			goEditFrame.transform.localPosition = _3d.localPosition;
			goEditFrame.layer = LayerMask.NameToLayer("UIEditlayer");
			goEditFrame.isStatic = true;
			
			if(_category=="Kast") {
				
				// Kast frames are 300 taller than the kast.
				_3d.height += 300;
				goEditFrame.transform.localPosition += Vector3.forward * 0.1f;
				
			} else if(_category=="KastDeel")  {
				// KastDeel borders are hidden in EDIT_KAST_DEUREN_STATE.
				if(stateManager.currentState=="EDIT_KAST_DEUREN_STATE" && indexKast>=0 && indexKast<_totaalConfig.Kasten.Count) {
					frameMovie.drawBorder = false;
				}
			} else if(_category=="KastDeur") {
				
				goEditFrame.transform.localPosition += Vector3.back * 0.4f;
				
			} else if(_category=="KastOnderdeel") {
				
				goEditFrame.transform.localPosition += Vector3.back * 0.5f;
				// Part frames get their y slot appended to the name.
				goEditFrame.name += "_y"+indexYSlot;
				frameMovie.drawBorder = false;
			}
			

			frameMovie.frameColor = framecolor;
			frameMovie.width = _3d.width;
			frameMovie.height = _3d.height;
			
			// Buttons below are placed from the frame's anchor points, which are read after
			// UpdateDimensions.
			frameMovie.UpdateDimensions();
			
			List<string> buttons = new List<string>();
			
			if(_buttonName == null) {
				buttons = listValidEditButtons(_category);
			} else { // specific button
				buttons.Add(_buttonName);
			}
			
			// The active kastdeel is marked only in EDIT_KASTDEEL_MODE with the select layer on.
			if(stateManager.currentMode == "EDIT_KASTDEEL_MODE" && indexKast == activeKast && indexKastdeel == activeKastdeel && _category=="KastDeel" && EditSelectKastdeelLayer) {
				buttons.Add("but_editor_marked");
			}
			
			foreach (string button in buttons) {
				_3d = new _3D();
				_3d.localPosition = Vector3.back * 0.3f;
				// Plank height uses the first kast's famHeight and its first legplank slot: slot 7
				// gives 66 + 9 + 32*7 = 299.
				string _settingsTest = "KastDeel"+_totaalConfig.Kasten[0].famHeight;
				Dictionary<string, int[]> basicPartsSnippet = BasicPartsSets.basicParts[_settingsTest];
				int[] slots = basicPartsSnippet["legplank"];
				int y_slot = slots[0];
				float _plankYhoogte = this.baseHeightInterior+this.plankDikte/2 + this.gridHeight * y_slot;
				switch(button) {
				
				case "but_editor_add_kastdeel_left":
					// Add-kastdeel buttons sit at the bottom corners, lifted to plank height and
					// set 30 back.
					_3d.localPosition = Vector3.back * 30;
					_3d.localPosition += frameMovie.bottomLeft + Vector3.up*_plankYhoogte;
					// The left and right add buttons share one prefab; only the positioning L or R
					// tells them apart.
					editButton = drawButton_v2("but_editor_add_round", goEditFrame, _3d, "L", "ADD_KASTDEEL_ACTION");
					break;
				case "but_editor_add_kastdeel_right":
					_3d.localPosition = Vector3.back * 30;
					_3d.localPosition += frameMovie.bottomRight + Vector3.up*_plankYhoogte;
					editButton = drawButton_v2("but_editor_add_round", goEditFrame, _3d, "R", "ADD_KASTDEEL_ACTION");
					break;
				case "but_editor_remove_round_green":
					_3d.localPosition = Vector3.back * 30;
					_3d.localPosition += frameMovie.bottomCenter + Vector3.up*_plankYhoogte;
					// Adds 0.3333 to each axis of the button scale.
					_3d.localScale += new Vector3(0.3333f,0.3333f,0.3333f);
					drawButton_v2(button, goEditFrame, _3d, null, "REMOVE_KASTDEEL_ACTION");
					break;
				case "but_editor_edit":
					_3d.localPosition += frameMovie.topCenter;
					if(_category=="Kast") {
						drawButton_v2(button, goEditFrame, _3d, null, "SELECT_KAST_ACTION");
					} else {
						drawButton_v2(button, goEditFrame, _3d, null, "SELECT_KASTDEEL_ACTION");
					}
					break;
				case "but_editor_left":
					if(_category=="Greep") {
						_3d.localPosition += frameMovie.centerLeft;
						drawButton_v2(button, goEditFrame, _3d, "L", "MOVE_DEURGREEP_ACTION");
					} else {
						_3d.localPosition += frameMovie.centerLeft;
						drawButton_v2(button, goEditFrame, _3d, "L", "MOVE_KASTDEEL_ACTION");
					}
					break;
				case "but_editor_right":
					if(_category=="Greep") {
						_3d.localPosition += frameMovie.centerRight;
						drawButton_v2(button, goEditFrame, _3d, "R", "MOVE_DEURGREEP_ACTION");
					} else {
						_3d.localPosition += frameMovie.centerRight;
						drawButton_v2(button, goEditFrame, _3d, "R", "MOVE_KASTDEEL_ACTION");
					}
					break;
				case "but_editor_narrow":
					_3d.localPosition += frameMovie.centerCenter;
					// When both narrow and widen are present, they sit 125 left and right of
					// centre.
					if(buttons.Contains("but_editor_widen"))
						_3d.localPosition += Vector3.left * 125;
					drawButton_v2(button, goEditFrame, _3d);
					break;
				case "but_editor_widen":
					_3d.localPosition += frameMovie.centerCenter;
					if(buttons.Contains("but_editor_narrow"))
						_3d.localPosition += Vector3.right * 125;
					drawButton_v2(button, goEditFrame, _3d);
					break;
				case "but_editor_marked":
				case "but_editor_selectKastdeel":
					_3d.localPosition += frameMovie.centerCenter;
					// Subtracting back*0.3 cancels the initial offset, and the scale adds the
					// frame size so the sprite covers the whole frame.
					_3d.localPosition -= Vector3.back * 0.3f;
					_3d.localScale += new Vector3(frameMovie.width, frameMovie.height, 1);
					drawButton_v2(button, goEditFrame, _3d);
					break;
				case "but_editor_switchDeurDecor":
					_3d.localPosition += frameMovie.centerCenter;	
					_3d.localPosition -= Vector3.back * 0.3f;
					_3d.localScale += new Vector3(frameMovie.width, frameMovie.height, 1);
					drawButton_v2("but_editor_select", goEditFrame, _3d, null, "SWITCH_DEURUITVOERING_ACTION");
					break;
				case "but_editor_add_accessoire":
					_3d.localPosition += frameMovie.centerCenter;
					// Uses the outer size so the add sprite covers the border as well.
					_3d.localScale += new Vector3(frameMovie.outerWidth, frameMovie.outerHeight, 1);					
					editButton = drawButton_v2("but_editor_selected", goEditFrame, _3d, null, "ADD_PART_ACTION");
					// Frames under 30 high get a taller collider so they stay clickable.
					if(frameMovie.height<30) {
						editButton.GetComponent<BoxCollider>().size += Vector3.up*3;
					}
					break;
				case "but_editor_remove_accessoire":
					// A remove frame is recoloured and bordered, covered by a select sprite, then
					// given a round remove button at the centre, or at the top for frames wider
					// than 200; both buttons dispatch REMOVE_PART_ACTION.
					frameMovie.frameColor = KastConfiguratorConfig.remove_frame_color;
					frameMovie.hoverColor = KastConfiguratorConfig.remove_frame_color;
					frameMovie.drawBorder = true;
					_3d.localPosition += frameMovie.centerCenter;
					_3d.localScale += new Vector3(frameMovie.width, frameMovie.height, 1);
					editButton = drawButton_v2("but_editor_select", goEditFrame, _3d, null, "REMOVE_PART_ACTION");
					editButton.GetComponent<SpriteRenderer>().color = KastConfiguratorConfig.remove_frame_color;
					if(frameMovie.height<30) {
						editButton.GetComponent<BoxCollider>().size += Vector3.up*3;
					}
					
					if(frameMovie.width>200) {
						_3d.localPosition -= frameMovie.centerCenter;
						_3d.localPosition += frameMovie.topCenter - Vector3.down*frameMovie.borderWidth;
					}
					_3d.localScale = new Vector3(1,1,1);
					editButton = drawButton_v2("but_editor_remove_round_green", goEditFrame, _3d, null, "REMOVE_PART_ACTION");
					break;
				
				case "but_editor_lower":
					_3d.localPosition += frameMovie.topCenter;
					// Height buttons carry D or U as positioning.
					editButton = drawButton_v2("but_editor_lower", goEditFrame, _3d, "D", "CHANGE_HEIGHT_KASTDEEL_ACTION");
					break;
				case "but_editor_raise":
					_3d.localPosition += frameMovie.topCenter;
					editButton = drawButton_v2("but_editor_raise", goEditFrame, _3d, "U", "CHANGE_HEIGHT_KASTDEEL_ACTION");
					break;
				default:
					Debug.Log("button niet verwerkt: "+button);
					break;
				}
			}
		}

		/// <summary>
		/// Instantiates the prefab with the given name under the parent, adds the offset to the
		/// prefab's own position, multiplies its scale axis by axis, and stamps the walk's current
		/// indices and positioning. It returns null and logs when no prefab matches. _action
		/// requires a BlankButtonEditComponent on the prefab.
		/// </summary>
		private AbstractButtonEditComponent drawButton_v2(string _name, GameObject _parent, _3D _3d, string _positioning = null, string _action = null) {

			AbstractButtonEditComponent editB;
			AbstractButtonEditComponent _newBut = null;
			
			editB = (AbstractButtonEditComponent) editButtons.Find(item => item.name==_name);
			if(editB!=null) {
				_newBut = Instantiate(editB);
				_newBut.name = _name+"_"+indexKast+"_"+indexKastdeel;
				
				_newBut.transform.SetParent(_parent.transform, false);
				_newBut.transform.localPosition += _3d.localPosition;
				_newBut.transform.localScale = Vector3.Scale(_newBut.transform.localScale, _3d.localScale);
				_newBut.transform.localRotation *= _3d.localRotation;
				
				_newBut.kastIndex = indexKast;
				_newBut.kastdeelIndex = indexKastdeel;
				_newBut.yPosition = indexYSlot;
				_newBut.positioning = (_positioning!=null) ? _positioning : positioning;
				if(_action!=null) {
					_newBut.GetComponent<BlankButtonEditComponent>().action = _action;
				}
				
				// Registered so UpdateEditLayers can detach the button later.
				buttonList.Add(_newBut);
				
			} else {
				Debug.LogError("Prefab: "+_name+" * niet gevonden");
			}

			return _newBut;

		}
		
		/// <summary>
		/// Returns the button names for a frame of the given category at the current walk position.
		/// </summary>
		private List<string> listValidEditButtons(string _category) {
			
			List<string> buttons = new List<string>();
			
			bool allowAddKastdeel = kastbreedte<maxKastBreedte;
			KastVO kast = this._totaalConfig.Kasten[indexKast];
			
			switch (_category){
				
			case "KastDeel":
				
				// Add-kastdeel buttons need room under the width limit, no zweefdeur and
				// EDIT_KASTDEEL_MODE; the selected part must then be a KastDeelVO.
				if(allowAddKastdeel && kast.deurType != "zweefdeur" && stateManager.currentMode=="EDIT_KASTDEEL_MODE") {
					KastDeelVO selectedKastdeel = this.partsManager.selectedPart as KastDeelVO;
					bool _addKastdeelLeft = true;
					bool _addKastdeelRight = true;
					if(indexKast == _totaalConfig.Kasten.Count-1 && indexKastdeel == kast.kastdelen.Count-1) {
						_addKastdeelRight = true;
					}
					// A selected hoeklinks cannot be added right of the last kastdeel or of a
					// hoek; a selected hoekrechts cannot be added left of the first one or of a
					// hoek; in a rotated kast neither side is allowed.
					if(selectedKastdeel.type == "hoeklinks") {
						if(indexKast >= _totaalConfig.Kasten.Count-1 && indexKastdeel >= this._totaalConfig.Kasten[this._totaalConfig.Kasten.Count-1].kastdelen.Count-1) {
							_addKastdeelRight = false;
						}
						if(((KastDeelVO) kast.kastdelen[indexKastdeel]).type == "hoek") {
							_addKastdeelRight = false;
						}
						if(kast._3d.localRotation.eulerAngles.y > 0) {
							_addKastdeelLeft = false;
							_addKastdeelRight = false;
						}
					} else if(selectedKastdeel.type == "hoekrechts") {
						if(indexKast <= 0 && indexKastdeel <= 0) {
							_addKastdeelLeft = false;
						}
						if(((KastDeelVO) kast.kastdelen[indexKastdeel]).type == "hoek") {
							_addKastdeelLeft = false;
						}
						if(kast._3d.localRotation.eulerAngles.y > 0) {
							_addKastdeelLeft = false;
							_addKastdeelRight = false;
						}
					}
					if(_addKastdeelLeft) buttons.Add("but_editor_add_kastdeel_left");
					if(_addKastdeelRight) buttons.Add("but_editor_add_kastdeel_right");
				}
				KastDeelVO kastdeel = ((KastDeelVO) kast.kastdelen[indexKastdeel]);
				// Only the active kastdeel gets the remove, move, resize and height buttons; the
				// others get edit, plus select when that layer is on.
				if(indexKast==activeKast && indexKastdeel==activeKastdeel) {
					if(deurType != "zweefdeur") {
						buttons.Add("but_editor_remove_round_green");
					}
					bool allowMoveLeft = false;
					
					// Moving left across a kast boundary needs the previous kast's last width, or
					// its last two widths summed, to equal this width; for example, 100 after 50,
					// 50 is allowed.
					if(indexKastdeel>0) allowMoveLeft = true;
					else if(indexKast>0) {
						KastVO previousKast = _totaalConfig.Kasten[indexKast-1];
						KastDeelVO lastKastdeel = (KastDeelVO) previousKast.kastdelen[previousKast.kastdelen.Count-1];
						if(kastdeel.famWidth == lastKastdeel.famWidth) {
							allowMoveLeft = true;
						} else if(previousKast.kastdelen.Count>1) {
							KastDeelVO precedingKastdeel = (KastDeelVO) previousKast.kastdelen[previousKast.kastdelen.Count-2];
							if(kastdeel.famWidth==(lastKastdeel.famWidth + precedingKastdeel.famWidth)) {
								allowMoveLeft = true;
							}
						}
					}
					if(allowMoveLeft) buttons.Add("but_editor_left");
					
					bool allowMoveRight = false;
					// Moving right mirrors the left rule against the next kast's first one or two
					// kastdelen.
					if(indexKastdeel<kast.kastdelen.Count-1) allowMoveRight = true;
					else if(indexKast<_totaalConfig.Kasten.Count-1) {
						KastVO nextKast = _totaalConfig.Kasten[indexKast+1];
						if(kastdeel.famWidth == (nextKast.kastdelen[0] as KastDeelVO).famWidth) {
							allowMoveRight = true;
						}else if(nextKast.kastdelen.Count>1 && kastdeel.famWidth == (nextKast.kastdelen[0]as KastDeelVO).famWidth + (nextKast.kastdelen[1]as KastDeelVO).famWidth) {
							allowMoveRight = true;
						}
					}
					if(allowMoveRight) buttons.Add("but_editor_right");

					bool allowWiden = false;
					if(kastbreedte <= maxKastBreedte) {
						// Only 50 and 75 can widen; with a 100 zweefdeur beslag, a 50 at index 0
						// or 2 next to a 100 cannot.
						if(kastdeel.famWidth == 50 || kastdeel.famWidth == 75) {
							allowWiden = true;
							if(deurType == "zweefdeur") {
								if(kast.deurBeslag.famWidth == 100 && kastdeel.famWidth == 50) {
									if(indexKastdeel == 0 && ((KastDeelVO) kast.kastdelen[indexKastdeel+1]).famWidth == 100) {
										allowWiden = false;
									} else if(indexKastdeel == 2 && ((KastDeelVO) kast.kastdelen[indexKastdeel-1]).famWidth == 100) {
										allowWiden = false;
									}
								}
							}
						}
					}
					if(allowWiden) {
						buttons.Add("but_editor_widen");
					}
					// Only 100 and 75 can narrow.
					if(kastdeel.famWidth == 100 || kastdeel.famWidth == 75) {
						buttons.Add("but_editor_narrow");
					}
					
					if(kast.deurType != "zweefdeur") {
						// Height toggles between 230 and 200, and never in a zweefdeur kast.
						if(kastdeel.famHeight == 230) {
							buttons.Add("but_editor_lower");
						}
						if(kastdeel.famHeight == 200) {
							buttons.Add("but_editor_raise");
						}
					}
				} else {
					if(EditSelectKastdeelLayer) {
						buttons.Add("but_editor_selectKastdeel");
					}
					buttons.Add("but_editor_edit");
				}
				break;
			case "Kast":
				// Add-left is offered on every kast and add-right only on the last, as long as the
				// total width stays under the limit.
				if(allowAddKastdeel) {
					buttons.Add("but_editor_add_kastdeel_left");
					if(indexKast == _totaalConfig.Kasten.Count-1) buttons.Add("but_editor_add_kastdeel_right");
				}

				if(stateManager.currentMode == "EDIT_KAST_MODE") {
					if(indexKast == activeKast) {
						buttons.Add("but_editor_remove_round_green");
						if(indexKast>0) buttons.Add("but_editor_left");
						if(indexKast<_totaalConfig.Kasten.Count-1) buttons.Add("but_editor_right");
						
						// Widening a kast needs a 75 beslag and a total width below 0.75 of the
						// limit, for example 6100*0.75 = 4575.
						if(kast.deurBeslag.famWidth == 75 && kastbreedte<maxKastBreedte*.75f) {
							buttons.Add("but_editor_widen");
						}
						if(kast.deurBeslag.famWidth == 100) 
							buttons.Add("but_editor_narrow");
						if(kast.famHeight== 230) buttons.Add("but_editor_lower");
						if(kast.famHeight == 200) buttons.Add("but_editor_raise");
					} else {
						buttons.Add("but_editor_edit");
					}
				} else {
					buttons.Add("but_editor_edit");
				}
				break;
			case "KastDeur":
				
				buttons.Add("but_editor_switchDeurDecor");
				
				break;
			// Empty list, so part frames always need an explicit button name.
			case "KastOnderdeel":
				
				
				break;
			}
			return buttons;
		}

		/// <summary>
		/// Attaches onEditLayerButtonClick to each button that has a dispatcher; UpdateEditLayers
		/// removes the same listener.
		/// </summary>
		private void WaitForDispatchers () {
			for(int i=0; i<buttonList.Count; i++) {
				if(buttonList[i].dispatcher!=null) {
					buttonList[i].dispatcher.AddListener("CLICK", onEditLayerButtonClick);
				}
			}
		}
		
		
		/// <summary>
		/// Re-dispatches a clicked overlay button's event data as EDITLAYER_CLICKED.
		/// </summary>
		private void onEditLayerButtonClick(IEvent evt) {
			this.dispatcher.Dispatch(EDITLAYER_CLICKED, evt.data);
		}

	}
}
