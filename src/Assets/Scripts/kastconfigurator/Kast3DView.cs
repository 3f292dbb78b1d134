/*
 * Builds the 3D wardrobe model under this view from a TotaalVO configuration, using prefabs and
 * materials that init loads from Resources. UpdatekastModel throws away the previous model,
 * creates a scaled container and hands the list of KastVO to drawKastDelen. drawKastDelen sorts
 * each kast into a left, back or right group by its rotation, then instantiates each kastdeel and
 * its onderdelen, rods, doors, handles and hinges through DrawPart. The fields kastdeel,
 * kastdeelIndex, kastGO and xOffset hold the kast and kastdeel being drawn. The helper methods
 * read these fields instead of taking them as parameters, so they only work inside that loop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
	public class Kast3DView : View
	{
		public bool isActive;
		public bool isEnabled;
		public List<Material> materialList;

		private GameObject containerGO;
		private GameObject kastGO;
		private KastDeelVO kastdeel;
		private int kastdeelIndex;

		/// <summary>
		/// Part sizes are in the units of the _3d data; the container is scaled by 1 /
		/// _globalScale, so 1000 of those units become one Unity unit. yDist is the height of one
		/// vertical slot, and baseKastInterieur is the height of slot 0.
		/// </summary>
		private float _globalScale = 1000;
		private float yDist = 32f;
		private float plankdikte = 18;
		private float baseKastInterieur = 66;
		/// <summary>
		/// xOffset is reassigned for each drawn kastdeel: 0 for "aanbouw", plankdikte for every
		/// other type. The onderdeel, door and rod positions in that kastdeel all depend on it.
		/// </summary>
		private float xPosition;
		private float xOffset;

		public List<GameObject> prefabsList = new List<GameObject>();

		[Inject]
		public IEventDispatcher dispatcher{ get; set; }

		[Inject]
		public IPartsManager partsManager { get; set; }

		[Inject]
		public IStateManager stateManager { get; set;}

		/// <summary>
		/// Must run before UpdatekastModel, because DrawPart and the handle, hinge and rod methods
		/// look prefabs up by name in prefabsList, and UpdateMaterial looks materials up in
		/// materialList.
		/// </summary>
		public void init()
		{
			this.prefabsList = new List<GameObject> ();
			Object[] tempArray = Resources.LoadAll("stock", typeof(GameObject));
			foreach (GameObject item in tempArray)
			{
				this.prefabsList.Add(item);
			}

			this.materialList = new List<Material> ();
			Object[] tempMaterials = Resources.LoadAll("Materials/Materials 1.4/", typeof(Material));
			foreach (Material mat in tempMaterials)
			{
				this.materialList.Add(mat);
			}
		}

		/// <summary>
		/// Each call replaces the whole model. The previous container is destroyed and everything
		/// is rebuilt from _totaalConfig.
		/// </summary>
		public void UpdatekastModel(TotaalVO _totaalConfig)
		{
			// oude configuratie model opruimen
			if (this.containerGO != null)
				Destroy(this.containerGO);

			float pos_x = _totaalConfig._3d.localPosition.x;
			// The container is moved along z only when the right side is deeper. For example,
			// depthRight 600 and depthLeft 450 give pos_z 150, which becomes a local z of 0.15
			// after the division below.
			float pos_z = _totaalConfig.depthRight > _totaalConfig.depthLeft ? _totaalConfig.depthRight - _totaalConfig.depthLeft : 0;

			this.containerGO = new GameObject("Container_KastTotaal");
			this.containerGO.transform.parent = this.transform;
			this.containerGO.transform.localPosition = new Vector3(pos_x / _globalScale, 0, pos_z / _globalScale);
			this.containerGO.transform.localScale = new Vector3(1 / _globalScale, 1 / _globalScale, 1 / _globalScale);

			// Only the first kast is checked. If it has no kastdelen, nothing is drawn. An empty
			// Kasten list would throw here.
			if (_totaalConfig.Kasten[0].kastdelen.Count > 0)
			{
				drawKastDelen(_totaalConfig.Kasten);
			}
		}	

		private void drawKastDelen(List<KastVO> _kasten)
		{
			// inwendige, zij links 
			GameObject container_links = new GameObject("Links");
			container_links.AddComponent<MeshRenderer>();
			GameObject container_midden = new GameObject("Achter");
			container_midden.AddComponent<MeshRenderer>();
			GameObject container_rechts = new GameObject("Rechts");
			container_rechts.AddComponent<MeshRenderer>();
			// Passing false keeps the local transform, so the groups inherit the container's
			// 1/1000 scale.
			container_links.transform.SetParent(containerGO.transform, false);
			container_midden.transform.SetParent(containerGO.transform, false);
			container_rechts.transform.SetParent(containerGO.transform, false);
			container_links.layer = LayerMask.NameToLayer("Links");
			container_midden.layer = LayerMask.NameToLayer("Achter");
			container_rechts.layer = LayerMask.NameToLayer("Rechts");

			// 'hoek' kast
			GameObject container = container_midden;
			// The left and right groups take their height from CameraManager's static values.
			// Their x and z stay unchanged.
			container_links.transform.localPosition = new Vector3(container_links.transform.localPosition.x, CameraManager.temp_links.y, container_links.transform.localPosition.z);
			container_rechts.transform.localPosition = new Vector3(container_rechts.transform.localPosition.x, CameraManager.temp_rechts.y, container_rechts.transform.localPosition.z);

			// tekenen van kast delen
			foreach (KastVO k in _kasten)
			{
				// bepaal kast zijde
				int kast_rotatie = (int)Mathf.Round(k._3d.localRotation.eulerAngles.y);	// 270° -> hoek; 0° -> achter; 90° -> rechts

				// The angle is rounded first, so 269.6 counts as 270. Negative angles such as -90
				// also land here, because eulerAngles reports y in the range 0 to 360.
				if (kast_rotatie == 270)		// 'hoek' kast; links
				{
					// A 270° kast goes into the back group when its first kastdeel is a "hoek" or
					// when it has no kastdelen at all.
					if (k.kastdelen.Count > 0 && (k.kastdelen[0] as KastDeelVO).type != "hoek")
					{
						container = container_links;
					}
					else 
					{
						container = container_midden;
					}
				}
				else if (kast_rotatie == 90)	// 'hoek' kast; rechts
				{
					container = container_rechts;
				}
				else 
				{
					container = container_midden;
				}

				// kast
				kastGO = new GameObject("Kast_" + _kasten.IndexOf(k));
				kastGO.transform.SetParent(container.transform, false);
				kastGO.transform.localPosition = k._3d.localPosition;
				kastGO.transform.localRotation = k._3d.localRotation;

				// Doors of type "zweefdeur" belong to the whole kast and hang on kastGO. Doors of
				// type "draaideur" are drawn per kastdeel further down.
				if (k.deurType == "zweefdeur")
				{
					drawKastDeuren(k.deuren, k.deurType, kastGO);
				}

				// top
				ArrayList kastdelen = k.kastdelen;
				foreach (KastDeelVO item in kastdelen)
				{
					// Draw kastdeel
					kastdeelIndex = kastdelen.IndexOf(item);
					kastdeel = item;

					Vector3 kastDeel_rotation = new Vector3();

					// links
					GameObject assetGO = DrawPart(item, kastGO);
					// A kastdeel without a prefab is skipped with all of its onderdelen, rods and
					// doors. In that case xOffset keeps the value from the previous kastdeel.
					if (assetGO != null)
					{
						kastDeel_rotation += item._3d.rotation;
						this.xOffset = item.type == "aanbouw" ? 0 : plankdikte;
					}
					else
					{
						continue;
					}

					drawKastOnderdelen(item.onderdelen, "L", assetGO, kastDeel_rotation);

					// rechts
					drawKastOnderdelen(item.onderdelenrechts, "R", assetGO, kastDeel_rotation);

					// roede
					drawRoede(kastdeelIndex, assetGO);

					// deuren
					if (k.deurType == "draaideur")
					{
						drawKastDeuren(item.deuren, k.deurType, assetGO, kastDeel_rotation);
					}
				}		
			}
		}	

		/// <summary>
		/// Each array index is a vertical slot. For example, a "legplank" at index 3 sits at y = 66
		/// + 18 + 32·3 = 180.
		/// </summary>
		private void drawKastOnderdelen(KastOnderdeelVO[] onderdelen, string positioning, GameObject _parentGO, Vector3 _rotation = new Vector3())
		{
			for (int i = 0; i < onderdelen.Length; i++)
			{
				if (onderdelen[i] != null)
				{
					GameObject gAsset = DrawPart(onderdelen[i], _parentGO, positioning);
					if (gAsset != null)
					{

						float xOffset = 0;
						float yUitstulping = 0;

						if (onderdelen[i].type == "legplank")
						{
							yUitstulping = plankdikte;
						}

						if (onderdelen[i].type == "verlichting")
						{
							yUitstulping = plankdikte;
						}

						if (positioning == "R")
						{
							// this.xOffset is added back in below, so a right-hand onderdeel ends
							// at x = kastdeel width − onderdeel width − plankdikte. For example,
							// 1000 − 500 − 18 = 482.
							xOffset = kastdeel._3d.width - onderdelen[i]._3d.width - plankdikte - this.xOffset;
						}

						gAsset.transform.localPosition = new Vector3(this.xOffset + xOffset, this.baseKastInterieur + yUitstulping + this.yDist * i, 0);
						// The part is turned by half of the kastdeel's rotation.
						gAsset.transform.localRotation = Quaternion.Euler(_rotation / 2);
					}
				}
			}
		}	

		/// <summary>
		/// The door types "draaideur" and "zweefdeur" use the fixed part keys below in
		/// partsManager.allParts. A missing key throws instead of logging.
		/// </summary>
		private void drawKastDeuren(KastDeurVO[] deuren, string _deurType, GameObject _parentGO, Vector3 _rotation = new Vector3())
		{
			for (int i = 0; i < deuren.Length; i++)
			{
				if (deuren[i] != null)
				{
					float xOffset = 0;
					float zOffset = 0;
					string prefabName = deuren[i].id;

					switch (_deurType)
					{
						case "draaideur":
						xOffset -= this.plankdikte / 2;

							// Index 1 is the second door of a pair. It is moved right by the width
							// of the "stock_kast_aanbouw_50" part.
							if (i == 1)		// tweede deur bij dubbeldeur
						{
							// 'naam' rechterdeur
							xOffset += partsManager.allParts["stock_kast_aanbouw_50"]._3d.width;
						}
						break;

						case "zweefdeur":
						// prefabName is only used in the error log. DrawPart adds the positioning
						// to the name by itself for parts of type "zweefdeur".
						prefabName += deuren[i].positioning;
						if (deuren[i].positioning == "R")
						{
							// 'naam' rechterdeur
							float deurBreedte = deuren[i].famWidth;

							string rightDeurType = "stock_kast_aanbouw_" + deurBreedte;
							xOffset += partsManager.allParts[rightDeurType]._3d.width;
							// 'schuiven' deur rechts naar voren
							zOffset += 6;

						}		
						break;

						default:
						break;
					}

					GameObject assetGO = DrawPart(deuren[i], _parentGO, deuren[i].positioning);
					if (assetGO != null)
					{
						assetGO.transform.localPosition = deuren[i]._3d.localPosition + Vector3.right * (xOffset + this.xOffset) + Vector3.back * zOffset;
						// Only rotated kastdelen, such as corner parts, get the extra half
						// plankdikte and the half-angle rotation.
						if (_rotation.y != 0)
						{
							assetGO.transform.localPosition += Vector3.right * plankdikte / 2;
							assetGO.transform.localRotation = Quaternion.Euler(_rotation / 2);
						}

						// greep BEGIN
						if (_deurType == "draaideur")
						{
							if (deuren[i].uitvoering != "Geen")
							{
								drawDeurgrepen(deuren[i], assetGO);
							}
						}
					}
					else
					{
						Debug.LogError("Prefab: " + prefabName + " niet gevonden");
					}

					// Hinges are drawn even when the door prefab was not found. They hang on the
					// kastdeel, not on the door.
					if (_deurType == "draaideur")
					{
						if (deuren[i].uitvoering != "Geen")
						{
							drawScharnieren(deuren[i], _parentGO);
						}
					}
				}
			}
		}	

		/// <summary>
		/// Writes the handle shadow colours into the static KastConfiguratorConfig fields, so the
		/// door drawn last decides the values used afterward.
		/// </summary>
		private void drawDeurgrepen(KastDeurVO _deur, GameObject _parentGO)
		{
			// object naam
			string naamGreep = string.Empty;

			// fixed positie in mm
			Vector3 offset = new Vector3(90, 0, 0);	
			float x_pos;

			if (_deur.uitvoering == "draaideur - eiken")
			{
				// schaduw settings
				KastConfiguratorConfig.greep_fakeschaduw = new Color32(200, 200, 200, 135);
				KastConfiguratorConfig.greep_slagschaduw = new Color32(200, 200, 200, 70);
			}
			else 
			{
				// schaduw settings
				KastConfiguratorConfig.greep_fakeschaduw = new Color32(200, 200, 200, 40);
				KastConfiguratorConfig.greep_slagschaduw = new Color32(200, 200, 200, 60);
			}

			if (_deur.greep == null)		// default; deur_basis - wit
			{
				if (_deur.uitvoering == "Spiegel/wit")	// basis-spiegel deur naam
				{
					naamGreep = "Greep_2";
					// The "Spiegel/wit" handle gets offset 0, so it sits at the very edge of the
					// door.
					offset.x = 0;
				}
				else 
				{				
					naamGreep = "Greep_1";	// default greep_naam
				}
			}
			else 
			{
				naamGreep = _deur.greep.id;
			}

			// The handle sits near the door's edge. For example, a 500-wide door with positioning
			// "R" puts it at x = 500 − 90 = 410.
			x_pos = _deur.positioning == "L" ? offset.x : _deur._3d.width - offset.x;

			GameObject greep = null;
			if (prefabsList.Find(item => item.name == naamGreep) != null)
			{
				greep = GameObject.Instantiate(prefabsList.Find(item => item.name == naamGreep));
			}

			if (greep != null)
			{
				greep.transform.SetParent(_parentGO.transform, false);
				// The position is added to the prefab's own local position: half the door height
				// up, and the door depth toward −z.
				greep.transform.localPosition += new Vector3 (x_pos, _deur._3d.height / 2, - _deur._3d.depth);
			}
			else 
			{
				Debug.LogError(naamGreep + " niet gevonden");
			}
		}

		/// <summary>
		/// Reads the kastdeel field, so it places hinges for the kastdeel being drawn by
		/// drawKastDelen.
		/// </summary>
		private void drawScharnieren(KastDeurVO _deur, GameObject _parentGO)
		{
			// GameObject naam
			string prefabName = "Scharnieren";

			// GameObject
			GameObject scharnieren = null;

			// Positie 
			float xOffset = this.xOffset;
			float xTemp = 53;		// 3 + 50, positie scharnieren relatief tot vorige kast
			float xTemp2 = 10;		// 50 - 60, factor voor H ipv X offset

			// Controleer voor object
			if (prefabsList.Find(item => item.name == prefabName) != null)
			{
				scharnieren = GameObject.Instantiate(prefabsList.Find(item => item.name == prefabName));
			}

			if (scharnieren != null)
			{
				// GameObject enabled & verplaatsen
				SetScharnierBehaviour scharnierScript = scharnieren.GetComponent<SetScharnierBehaviour>();

				// Scharnieren object aan kast hangen
				scharnieren.transform.SetParent(_parentGO.transform, false);

				if (_deur.positioning == "L")
				{
					// The flag is taken from this component's own enabled state.
					scharnierScript.right = this.enabled;
					if (kastdeel.type != "hoek")
					{
						// bereken positie van het scharnier
						xOffset = kastdeel._3d.width - plankdikte - xTemp;
						scharnieren.transform.localPosition += new Vector3(xOffset, baseKastInterieur, 0);
					}
					else 
					{
						// Voor Kasten met de Hoek

						float deurHoekwidth = partsManager.allParts["stock_draaideur_basis_wit_50"]._3d.width;

						// This is the leg of a right isosceles triangle whose hypotenuse is the
						// door width, that is width/√2. For example, a width of 500 gives about
						// 353.6.
						float hyp = Mathf.Sqrt(Mathf.Pow(deurHoekwidth, 2) / 2);

						xOffset = hyp;

						scharnieren.transform.localRotation *= Quaternion.Euler(kastdeel._3d.rotation);
						scharnieren.transform.localPosition += new Vector3(xOffset - this.xOffset - xTemp2, baseKastInterieur, - hyp + xTemp - plankdikte);
					}
				}
				else 
				{
					// bereken positie van het scharnier
					scharnieren.transform.localPosition += new Vector3(xOffset, baseKastInterieur, 0);
				}

				// zoek basicparts kast
				var key = kastdeel.vo + kastdeel.famHeight;
				if (kastdeel.type == "hoek")
					key += "hoek";

				Dictionary<string, int[]> basicpartsKast = BasicPartsSets.basicParts[key];

				// teken scharnieren op verschillende posities
				int[] scharnierArray = basicpartsKast["scharnier"];
				// Only the even indices 0, 2, 4 and 6 are read, each plus one, so the array needs
				// at least seven entries.
				scharnierScript.s1 = scharnierArray[0] + 1;
				scharnierScript.s2 = scharnierArray[2] + 1;
				scharnierScript.s3 = scharnierArray[4] + 1;
				scharnierScript.s4 = scharnierArray[6] + 1;
			}
			else 
			{
				Debug.LogError(prefabName + " niet gevonden");
			}
		}

		/// <summary>
		/// Reads the kastdeel and kastGO fields that drawKastDelen set for the kastdeel being
		/// drawn.
		/// </summary>
		private void drawRoede(float _index, GameObject _parentGO)
		{
			string key = kastdeel.vo + kastdeel.famHeight;
			if (kastdeel.type == "hoek")
				key += "hoek";

			Dictionary<string, int[]> basicpartsKast = BasicPartsSets.basicParts[key];

			// The "roede" array is read in steps of two. Each even entry is the slot where a rod
			// may go.
			for (int r = 0; r < basicpartsKast["roede"].Length; r+=2) 
			{
				int roedeSlot = basicpartsKast["roede"][r];
				int roedeSectionSize = roedeSlot == 47 ? 8 : 16;

				int bezetOnderK1 = BovensteBezettePositieOnderPart(kastdeel.onderdelen, roedeSlot);
				int bezetOnderK2 = BovensteBezettePositieOnderPart(kastdeel.onderdelenrechts, roedeSlot);

				// The top of the highest occupied part at or below the rod slot in each column. It
				// is 0 when that column is empty up to the slot.
				int roedeOnderKast = bezetOnderK1 >= 0 ? bezetOnderK1 + kastdeel.onderdelen[bezetOnderK1].ySlots : 0;
				int roedeOnderKast_1 = bezetOnderK2 >= 0 ? bezetOnderK2 + kastdeel.onderdelenrechts[bezetOnderK2].ySlots : 0;

				float offsetHoog = 200;

				// A rod is only considered when both columns end below its slot. Mirror parts are
				// then treated as empty columns.
				if (Mathf.Max (roedeOnderKast, roedeOnderKast_1) < roedeSlot)
				{
					if (bezetOnderK1 >= 0 && kastdeel.onderdelen[bezetOnderK1].type == "spiegel")
					{
						roedeOnderKast = 0;
					}

					if (bezetOnderK2 >= 0 && kastdeel.onderdelenrechts[bezetOnderK2].type == "spiegel")
					{
						roedeOnderKast_1 = 0;
					}

					// A left part as wide as the whole kastdeel also covers the right column. For
					// example, slot 40, left top 20, right 0: right becomes 20, which leaves 20
					// free sections. That is at least 16, so the rod is drawn.
					if (roedeOnderKast > roedeOnderKast_1 && kastdeel.onderdelen[bezetOnderK1].famWidth == kastdeel.famWidth)	// als links = 50 is en rechts 100...
					{
						roedeOnderKast_1 = roedeOnderKast;
					}

					// bereken start positie roede; alleen als er ruimte is (tenminste 1 sectie)
					int roedeSecties = roedeSlot - Mathf.Min(roedeOnderKast, roedeOnderKast_1);

					if (roedeSecties >= roedeSectionSize)
					{
						string partName = "stock_roede_" + kastdeel.famWidth;
						GameObject roede = null;
						if (prefabsList.Find(item => item.name == partName) != null)
						{
							roede = GameObject.Instantiate(prefabsList.Find(item => item.name == partName));
						}

						if (roede != null)
						{
							roede.transform.SetParent(_parentGO.transform, false);
							// The rod is placed 200 units along z, at the height of its slot.
							roede.transform.localPosition = new Vector3(this.xOffset, baseKastInterieur + yDist * roedeSlot, offsetHoog);

							if (kastdeel.type == "hoek")
							{
								// A corner kastdeel in a 270° kast gets a position recalculated
								// from the part depth and the diagonal door width. Other corners
								// are moved 150 toward −z.
								if (Mathf.Round(kastGO.transform.localEulerAngles.y) == 270)		// als kastdeel = hoek == kast aan de andere kant
								{
									//op plaats deur hoek tekenen...
									float depth = partsManager.allParts[kastdeel.id]._3d.depth;

									float deurHoekwidth = partsManager.allParts["stock_draaideur_basis_wit_50"]._3d.width;
									float hyp = Mathf.Sqrt(Mathf.Pow(deurHoekwidth, 2) / 2);

									roede.transform.localRotation *= Quaternion.Euler(kastdeel._3d.rotation);
									roede.transform.localPosition = new Vector3(hyp + 50, baseKastInterieur + yDist * roedeSlot, depth - hyp - plankdikte - 10);
								}
								else 
								{
									roede.transform.localPosition += Vector3.back * (offsetHoog - 50);
								}
							}
						}
						else 
						{
							Debug.LogError(partName + " niet gevonden");
						}
					}
				}
			}
		}

		/// <summary>
		/// Scans downward from index to 0 and returns the first non-null slot, or −1 if there is
		/// none. index must be smaller than the array length.
		/// </summary>
		private int BovensteBezettePositieOnderPart(KastOnderdeelVO[] kastdeelKolom, int index)
		{
			int retIndex = -1;
			// bereken startpositie
			for (int i = index; i >= 0; i--)
			{
				if (kastdeelKolom[i] != null)
				{
					retIndex = i;
					break;
				}
			}

			return retIndex;
		}

		/// <summary>
		/// Resolves the prefab name in three steps: part id, then positioning added for parts of
		/// type "spiegel" or "zweefdeur", then the Filenames.prefabs mapping. It then instantiates
		/// the prefab under the parent at the part's local position and applies its material.
		/// Callers must handle the null it returns when no prefab matches.
		/// </summary>
		private GameObject DrawPart(IPartVO part, GameObject parentGO, string positioning = "")
		{
			GameObject gOut = null;
			string name = part.id;

			if (part.type == "spiegel" || part.type == "zweefdeur")
			{
				name += positioning;
			}

			if (Filenames.prefabs.ContainsKey(name))
			{
				name = Filenames.prefabs[name];
			}

			if (prefabsList.Find(item => item.name == name) != null)
			{
				gOut = GameObject.Instantiate(prefabsList.Find(item => item.name == name));
				gOut.transform.SetParent(parentGO.transform, false);
				gOut.transform.localPosition = part._3d.localPosition;
				UpdateMaterial(gOut, part);
			}
			else 
			{
				Debug.Log("prefab niet gevonden: " + part.id);
			}
			return gOut;
		}

		/// <summary>
		/// Only renderers tagged "main_type1" are changed. They get the material named in
		/// Filenames.materialen_main for the part id. Parts without an entry are logged and left
		/// unchanged.
		/// </summary>
		private void UpdateMaterial(GameObject partGO, IPartVO part)
		{
			// Get all child renderers from that object
			Renderer[] allChildren = partGO.transform.GetComponentsInChildren<Renderer>();

			foreach (Renderer child in allChildren) 
			{
				// controleer op tag
				if (child.CompareTag("main_type1"))
				{
					if (!Filenames.materialen_main.ContainsKey(part.id))
					{
						Debug.Log(part.id);
						continue;
					}
					child.material = materialList.Find(item => item.name == Filenames.materialen_main[part.id]);
				}
			}

		}
	}		// end of class
}			// end of namespace
