/*
 * The helpers read the configuration held by IKastManager: Stap2 reaches step 2, optionally after
 * picking a cabinet type tab first; Ids joins the kastdeel ids of one cabinet; Kastdeel picks one
 * part by cabinet and part index. Editor buttons and containers end in a cabinet and a kastdeel
 * index, as but_editor_edit_0_1 making activeKastdeel 1 shows. The tests check the data, the 3D
 * model, the dimension labels and the price after each edit.
 */
using System.Linq;
using Xunit;
using UnityEngine;

namespace kastconfigurator.Tests
{
	// Step 2: the cabinet parts edited with the editor buttons, the selector bar and the step-2 tabs, as the player clicks them.
	public class EditorKastdelenTests
	{
		/// <summary>
		/// With kastTab null the default base cabinet is used; otherwise a tab such as "kastZweef"
		/// is clicked first.
		/// </summary>
		private static Speler Stap2(string kastTab = null)
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4");
			if (kastTab != null)
			{
				speler.Doe("click " + kastTab, "wait 4");
			}
			return speler.Doe("click butStap2", "wait 4");
		}

		private static TotaalVO Totaal(Speler speler)
		{
			return speler.Get<IKastManager>().totaalConfig;
		}

		private static string Ids(KastVO kast)
		{
			// Cast throws when a part is not a KastDeelVO; the result reads, for example,
			// "stock_kast_ombouw_50 stock_kast_aanbouw_50".
			return string.Join(" ", kast.kastdelen.Cast<KastDeelVO>().Select(k => k.id));
		}

		private static KastDeelVO Kastdeel(Speler speler, int kast, int kastdeel)
		{
			return (KastDeelVO)Totaal(speler).Kasten[kast].kastdelen[kastdeel];
		}

		[Fact]
		public void Selecteren_MaaktHetKastdeelActiefMetZijnKnoppen_EnBijZweefdeurenDeHeleKast()
		{
			Speler speler = Stap2().Doe("click but_editor_edit_0_1");

			Assert.Equal(1, Totaal(speler).activeKastdeel);
			Assert.Equal("EDIT_KASTDEEL_MODE", speler.Get<IStateManager>().currentMode);
			// Only the selected kastdeel shows its remove button; kastdeel 0 has none.
			Assert.NotNull(GameObject.Find("Container_kastdeel_0_1/edit_KastDeel/but_editor_remove_round_green_0_1"));
			Assert.NotNull(GameObject.Find("but_editor_marked_0_1"));
			Assert.Null(GameObject.Find("but_editor_remove_round_green_0_0"));

			speler = Stap2("kastZweef").Doe("click but_editor_edit_0_0 1");

			// For sliding doors the whole cabinet is active: activeKastdeel is -1 and the
			// kast-level edit buttons appear.
			Assert.Equal(-1, Totaal(speler).activeKastdeel);
			Assert.Equal("EDIT_KAST_MODE", speler.Get<IStateManager>().currentMode);
			Assert.NotNull(GameObject.Find("Container_kast_0/edit_Kast/but_editor_widen_0_2"));
			Assert.NotNull(GameObject.Find("ViewGO/InstructionView/stap2EditKastInfo"));
		}

		[Fact]
		public void Toevoegen_KastdeelUitDeBalkRechts_EnHoekkastLinksAlsNieuweKast_ModelEnSchermVolgen()
		{
			// A 100 cm part is added right of kastdeel 1 and becomes index 2, with its two doors
			// hinged R and L.
			Speler speler = Stap2().Doe("click butSelect2", "click but_editor_add_round_0_1 2", "wait 1");

			Assert.Equal("stock_kast_ombouw_50 stock_kast_aanbouw_50 stock_kast_aanbouw_100", Ids(Totaal(speler).Kasten[0]));
			KastDeelVO nieuw = Kastdeel(speler, 0, 2);
			Assert.Equal("R", nieuw.deuren[0].positioning);
			Assert.Equal("L", nieuw.deuren[1].positioning);
			Assert.Equal(3, GameObject.Find("Container_KastTotaal/Achter/Kast_0").transform.childCount);
			// The width and price labels follow the added part: 1962 mm and €293.
			Assert.Equal("1962 mm", speler.Tekst("ViewGO/MatenView/meetlint_x"));
			Assert.Contains(EngineHost.GuiControls, c => c.Text == "€293");
			Assert.NotNull(GameObject.Find("Container_kastdeel_0_2/edit_KastDeel/but_editor_edit_0_2"));

			// A corner added left of kastdeel 0 becomes a new cabinet at index 0, rotated to 270°,
			// with hoekLinks set and the camera angle slider at 6; the corner choice then leaves
			// the selector bar.
			speler.Doe("click butSelect3", "click but_editor_add_round_0_0 1", "wait 1");

			TotaalVO totaal = Totaal(speler);
			Assert.Equal(2, totaal.Kasten.Count);
			Assert.Equal("HoekKast_230", Kastdeel(speler, 0, 0).id);
			Assert.Equal(270, Mathf.Round(totaal.Kasten[0]._3d.localRotation.eulerAngles.y));
			Assert.True(totaal.hoekLinks);
			Assert.Equal(6, GameObject.Find("CameraManager").GetComponent<CameraManager>().setangle.value);
			Assert.Equal("956 mm", speler.Tekst("ViewGO/MatenView/meetlint_xd"));
			Assert.Null(GameObject.Find("hoek230LSelect"));
		}

		[Fact]
		public void Toevoegen_NeemtDeDeurVanHetAangeklikteKastdeelOver()
		{
			// Kastdeel 1 gets a mirror door first; the part added next to it takes that mirror
			// door, while kastdeel 0 keeps its white door.
			Speler speler = Stap2().Doe("click ToggleDeurenButton", "click butSelect4", "click but_editor_select_0_1",
				"click ToggleDeurenButton", "click butSelect1", "click but_editor_add_round_0_1 2");

			Assert.Equal("stock_draaideur_basis_wit_50", Kastdeel(speler, 0, 0).deuren[0].id);
			Assert.Equal("stock_draaideur_spiegel_50", Kastdeel(speler, 0, 2).deuren[0].id);
		}

		[Fact]
		public void Verwijderen_HaaltHetActieveKastdeelWeg_HetLaatsteGaatTerugNaarStap1()
		{
			// Removing kastdeel 1 leaves only the 50 cm outer part; the selection moves to 0 and
			// the width drops to 504 mm.
			Speler speler = Stap2().Doe("click but_editor_edit_0_1", "click but_editor_remove_round_green_0_1", "wait 1");

			Assert.Equal("stock_kast_ombouw_50", Ids(Totaal(speler).Kasten[0]));
			Assert.Equal(0, Totaal(speler).activeKastdeel);
			Assert.Equal("504 mm", speler.Tekst("ViewGO/MatenView/meetlint_x"));

			// Removing the last part ends step 2: the app goes back to step 1 and the editor view
			// is gone.
			speler.Doe("click but_editor_remove_round_green_0_0");

			Assert.Equal("APPLICATION_STAP1_STATE", speler.Get<IStateManager>().currentAppState);
			Assert.Null(GameObject.Find("ViewGO/EditorView"));

			// also the last one of a lone kast turned to the left, removed through the list
			speler = Stap2().Doe("click but_editor_edit_0_1", "click but_editor_remove_round_green_0_1");
			// The rotation is set directly on the 3D object; after the widen click kastLinks is
			// true, and the part is then listed as 100 cm.
			Totaal(speler).Kasten[0]._3d.rotation = new Vector3(0, -90, 0);
			speler.Doe("click but_editor_widen_0_0", "wait 1", "click ToggleLijstViewButton");
			Assert.True(Totaal(speler).kastLinks);
			speler.KlikLijstKnop("OMBOUW 100 CM (230)");
			Assert.Equal("APPLICATION_STAP1_STATE", speler.Get<IStateManager>().currentAppState);
		}

		[Fact]
		public void Verplaatsen_BinnenDeKast_EnNaarDeVorigeKastAlsDeBreedtesPassen()
		{
			// 50 + 50 + 100: moving the new 100 left swaps it with the 50 at index 1, and the
			// selection follows it to 1.
			Speler speler = Stap2().Doe("click butSelect2", "click but_editor_add_round_0_1 2", "click but_editor_edit_0_2", "click but_editor_left_0_2");

			Assert.Equal("stock_kast_ombouw_50 stock_kast_aanbouw_100 stock_kast_aanbouw_50", Ids(Totaal(speler).Kasten[0]));
			Assert.Equal(1, Totaal(speler).activeKastdeel);

			// sliding doors: two 200 cm kasten, the first made 100+50+50; the second's 100 swaps with the two 50s
			speler = Stap2("kastZweef").Doe("click but_editor_edit_0_0 1", "click but_editor_widen_0_2", "click but_editor_add_round_0_2 2",
				"click but_editor_edit_0_1", "click but_editor_narrow_0_1", "click but_editor_edit_1_0", "click but_editor_left_1_0");

			// The 100 from the second cabinet ends up in the first, whose two 50s go to the
			// second; the selection follows it to cabinet 0, part 1.
			Assert.Equal("stock_kast_ombouw_100 stock_kast_aanbouw_100", Ids(Totaal(speler).Kasten[0]));
			Assert.Equal("stock_kast_ombouw_50 stock_kast_aanbouw_50 stock_kast_aanbouw_100", Ids(Totaal(speler).Kasten[1]));
			Assert.Equal(0, Totaal(speler).activeKast);
			Assert.Equal(1, Totaal(speler).activeKastdeel);
		}

		[Fact]
		public void VerbredenEnVersmallen_Draaideur50_Open25_ZweefdeurKastdeelEnHeleKastMetBeslagEnDeuren()
		{
			// Widening a 50 with a hinged door to 100 adds a second door; narrowing removes it
			// again, leaving deuren[1] null.
			Speler speler = Stap2().Doe("click but_editor_edit_0_1", "click but_editor_widen_0_1");
			Assert.Equal("stock_kast_aanbouw_100", Kastdeel(speler, 0, 1).id);
			Assert.NotNull(Kastdeel(speler, 0, 1).deuren[1]);
			speler.Doe("click but_editor_narrow_0_1");
			Assert.Equal("stock_kast_aanbouw_50", Kastdeel(speler, 0, 1).id);
			Assert.Null(Kastdeel(speler, 0, 1).deuren[1]);

			// An open cabinet widens from 50 to 75 and narrows back.
			speler = Stap2("kastOpen").Doe("click but_editor_edit_0_0", "click but_editor_widen_0_0");
			Assert.Equal("stock_kast_ombouw_75", Kastdeel(speler, 0, 0).id);
			speler.Doe("click but_editor_narrow_0_0");
			Assert.Equal("stock_kast_ombouw_50", Kastdeel(speler, 0, 0).id);

			speler = Stap2("kastZweef").Doe("click but_editor_edit_0_0 2", "click but_editor_widen_0_0");
			Assert.Equal("stock_kast_ombouw_100 stock_kast_aanbouw_50", Ids(Totaal(speler).Kasten[0]));

			// the whole kast, at 200 cm: 2 x 100 with the 200 cm kast's beslag for 100 cm doors, and back
			speler = Stap2("kastZweef").Doe("click but_editor_edit_0_0 1", "click but_editor_lower_0_2", "click but_editor_widen_0_2");
			// Read once: after narrowing, the same KastVO shows the new fittings and doors, so the
			// test relies on the cabinet being changed in place.
			KastVO kast = Totaal(speler).Kasten[0];
			Assert.Equal("Ombouw_200_100 Aanbouw_200_100", Ids(kast));
			Assert.Equal("zweefdeur_200_beslag_200", kast.deurBeslag.id);
			Assert.Equal("zweefdeur_200_basis_100", kast.deuren[1].id);
			speler.Doe("click but_editor_narrow_0_2");
			Assert.Equal("zweefdeur_200_beslag_150", kast.deurBeslag.id);
			Assert.Equal("zweefdeur_200_basis_75", kast.deuren[0].id);
		}

		[Fact]
		public void VerlagenEnVerhogen_ZettenAlleKastdelenEnDeurenOpDeAndereHoogte()
		{
			// Lowering switches every part and door to its 200 cm id; the height label goes from
			// 2294 to 2006 mm, 288 mm less, and raising restores it.
			Speler speler = Stap2().Doe("click but_editor_edit_0_0", "click but_editor_lower_0_0", "wait 1");

			Assert.Equal("Ombouw_200_50 Aanbouw_200_50", Ids(Totaal(speler).Kasten[0]));
			Assert.Equal("draaideur_200_basis_wit", Kastdeel(speler, 0, 1).deuren[0].id);
			Assert.Equal("2006 mm", speler.Tekst("ViewGO/MatenView/meetlint_y"));

			speler.Doe("click but_editor_raise_0_0", "wait 1");

			Assert.Equal("stock_kast_ombouw_50 stock_kast_aanbouw_50", Ids(Totaal(speler).Kasten[0]));
			Assert.Equal("2294 mm", speler.Tekst("ViewGO/MatenView/meetlint_y"));
		}

		[Fact]
		public void Tabbladen_ZettenDeModusDeKeuzebalkEnDeInstructie()
		{
			Speler speler = Stap2();
			// Each row: button to click, expected mode, first item of the selector bar,
			// instruction element, and, when another button is highlighted than the one clicked,
			// that button's name. The rows run in order: the doors toggle enters door mode before
			// the door tabs, and the last row leaves it.
			string[][] stappen =
			{
				new[] { "tabAccessoires", "EDIT_PLACEPARTS_MODE", "legplank50Select", "stap2EditKastdeelAccessoiresInfo" },
				new[] { "tabVerlichting", "EDIT_VERLICHTING_MODE", "lichtInterieur50Select", "stap2EditVerlichtingInfo" },
				new[] { "ToggleDeurenButton", "EDIT_DEUREN_MODE", "draaiWitSelect", "stap2EditDeurUitvoeringInfo", "tabUitvoeringen" },
				new[] { "tabGrepen", "EDIT_DEURGREPEN_MODE", "greep1Select", "stap2EditDeurGrepenInfo" },
				new[] { "tabSluitingen", "EDIT_DEURSLUITING_MODE", "draaiSoftClosingSelect", "stap2EditDeurSluitingInfo" },
				new[] { "tabUitvoeringen", "EDIT_DEUREN_MODE", "draaiWitSelect", "stap2EditDeurUitvoeringInfo" },
				new[] { "ToggleDeurenButton", "EDIT_KASTDEEL_MODE", "ombouw50Select", "stap2EditKastdeelInfo", "tabKastdelen" },
			};
			foreach (string[] stap in stappen)
			{
				speler.Doe("click " + stap[0]);
				Assert.Equal(stap[1], speler.Get<IStateManager>().currentMode);
				// The message stap[0] names the row that failed.
				Assert.True(GameObject.Find(stap.Length > 4 ? stap[4] : stap[0]).GetComponent<ButtonComponent>().selected, stap[0]);
				Assert.Equal(stap[2], GameObject.Find("selector_bar").transform.GetChild(0).name);
				Assert.DoesNotContain("NOT FOUND", speler.Tekst("ViewGO/InstructionView/" + stap[3]));
			}
		}
	}
}
