/*
 * The helpers read both sides: Kastdeel builds the scene path of an editor container, Namen lists
 * a node's children in order, Delen lists the placed parts of one kastdeel of the first cabinet
 * with column and slot, and Regels picks the list's line titles by label height. The tests place
 * parts with the selector bar and editor buttons, then compare these readings and the price boxes.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using UnityEngine;

namespace kastconfigurator.Tests
{
	// Step 2: interior parts and lighting placed and removed in the editor, the priced list and the dimensions.
	public class InterieurTests
	{
		const string NAAR_STAP2 = "click butStap2";

		[Fact]
		public void Accessoires_PlaatstLegplankLadeblokMandEnSpiegelInDeVrijePlekken()
		{
			// basiskast 100x50: a 100 and a 50 kastdeel
			Speler speler = new Speler().Doe("click butStart", "wait 4", "click butSelect5", "wait 4", NAAR_STAP2, "wait 4", "click tabAccessoires", "wait 4");

			Assert.Equal(new[] { "legplank50Select", "ladeblok50Select", "ladeblok75Select", "ladeblok100Select", "mandLaag50Select", "mandHoog50Select", "mandSchoen50Select", "spiegelUitdraaiLangSelect" }, Namen("ViewGO/SelectorView/selector_bar"));
			// The edit slots offered for kastdeel 0, in child order, with the part's own edit
			// container last.
			Assert.Equal(new[] { "edit_KastOnderdeel_y7", "edit_KastOnderdeel_y14", "edit_KastOnderdeel_y28", "edit_KastOnderdeel_y35", "edit_KastOnderdeel_y42", "edit_KastOnderdeel_y49", "edit_KastOnderdeel_y63", "edit_KastDeel" }, Namen(Kastdeel(0)));

			speler.Doe("click but_editor_selected_0_0", "click butSelect2", "click but_editor_selected_0_1", "click butSelect5", "click but_editor_selected_0_1");
			speler.Doe("click RightArrowButton", "click RightArrowButton", "click RightArrowButton", "click butSelect5", "wait 1", "click but_editor_selected_0_1", "wait 1");

			// The shelf lands at slot 7 of kastdeel 0; kastdeel 1 holds a drawer block at 0, a
			// basket at 15 and a mirror at 20.
			Assert.Equal("stock_legplank_100 L7", Delen(speler, 0));
			Assert.Equal("LadeBlok_50 L0, stock_mand_85_50 L15, stock_spiegel_115 L20", Delen(speler, 1));
			Assert.NotNull(GameObject.Find("Kast_0/stock_kast_aanbouw_50(Clone)/stock_spiegel_115L(Clone)"));
			Assert.NotNull(GameObject.Find(Kastdeel(1) + "/edit_KastOnderdeel_y20/but_editor_remove_round_green_0_1"));
		}

		[Fact]
		public void Verwijderen_LadeblokNeemtDeBlokkenErbovenMeeEnLegplankZijnLicht()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4", NAAR_STAP2, "wait 4", "click tabAccessoires", "wait 4", "click butSelect2");
			speler.Doe("click but_editor_selected_0_0", "click but_editor_selected_0_0", "click but_editor_selected_0_0");
			// Each click stacks another drawer block 15 slots above the last: 0, 15, 30.
			Assert.Equal("LadeBlok_50 L0, LadeBlok_50 L15, LadeBlok_50 L30", Delen(speler, 0));

			// After the removal only the block at slot 0 is left.
			speler.Doe("wait 1", "click but_editor_remove_round_green_0_0 2", "wait 1");
			Assert.Equal("LadeBlok_50 L0", Delen(speler, 0));

			speler.Doe("click butSelect1", "click but_editor_selected_0_1 2", "click tabVerlichting", "wait 4", "click but_editor_selected_0_1");
			// The LED sits at slot 13, just under the shelf at slot 14.
			Assert.Equal("verlichting_led_50 L13, stock_legplank_50 L14", Delen(speler, 1));

			speler.Doe("click tabAccessoires", "wait 4", "click but_editor_remove_round_green_0_1", "wait 1");
			// One removal in kastdeel 1 clears both the shelf and its LED.
			Assert.Equal("", Delen(speler, 1));
		}

		[Fact]
		public void Verlichting_PlaatstEenLedOnderDeVasteLegplankEnVerwijdertHem()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4", NAAR_STAP2, "wait 4", "click tabVerlichting", "wait 4");
			Assert.Equal(new[] { "lichtInterieur50Select" }, Namen("ViewGO/SelectorView/selector_bar"));
			Assert.Equal(new[] { "edit_KastOnderdeel_y57", "edit_KastOnderdeel_y68" }, Namen(Kastdeel(0)));

			speler.Doe("click but_editor_selected_0_0", "wait 1");
			Assert.Equal("verlichting_led_50 L57", Delen(speler, 0));
			Assert.NotNull(GameObject.Find("Kast_0/stock_kast_ombouw_50(Clone)/verlichting_led_50(Clone)"));
			// The LED adds €49.99: 220.99 with it, 171 after removing it.
			Assert.Equal("€220.99", Speler.Gui("Box").Last().Text);

			speler.Doe("click but_editor_remove_round_green_0_0", "wait 1");
			Assert.Equal("", Delen(speler, 0));
			Assert.Equal("€171", Speler.Gui("Box").Last().Text);
		}

		[Fact]
		public void Lijst_ToontDeSetsMetPrijsPerSetEnVerwijdertEenDeel()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4", NAAR_STAP2, "wait 4", "click tabAccessoires", "wait 4");
			speler.Doe("click but_editor_selected_0_0", "click but_editor_selected_0_0 2", "click ToggleLijstViewButton", "wait 1");

			Assert.Equal(new[] { "OMBOUW 50 CM (230)", "LEGPLANK 50 CM", "LEGPLANK 50 CM", "DRAAIDEUR WIT (230)", "AANBOUW 50 CM (230)", "DRAAIDEUR WIT (230)" }, Regels());
			Assert.Contains("Wit, 470 x 560 mm, set van 2 (1/2)", Speler.GuiTeksten("Label"));
			Assert.Contains("Wit, 470 x 560 mm, set van 2 (2/2)", Speler.GuiTeksten("Label"));
			// The set price appears once though two shelves are listed; the total is 171 + 12.99 =
			// 183.99.
			Assert.Single(Speler.GuiTeksten("Label"), "€12.99");
			Assert.Equal(new[] { "TOTAAL\nincl. 21% BTW", "€183.99" }, Speler.Gui("Box").Skip(Speler.Gui("Box").Count - 2).Select(c => c.Text));

			// Removing one shelf of the set leaves one, at slot 28, and the total stays at 183.99
			// because the set is still priced whole.
			speler.KlikLijstKnop("LEGPLANK 50 CM");
			Assert.Equal(new[] { "OMBOUW 50 CM (230)", "LEGPLANK 50 CM", "DRAAIDEUR WIT (230)", "AANBOUW 50 CM (230)", "DRAAIDEUR WIT (230)" }, Regels());
			Assert.Equal("stock_legplank_50 L28", Delen(speler, 0));
			Assert.Equal("€183.99", Speler.Gui("Box").Last().Text);
		}

		[Fact]
		public void Maten_VolgenBreedteHoogteEnDieptesNaHetVerwijderenVanEenKastdeel()
		{
			// basiskast 100 with a corner and a 50 on the right
			Speler speler = new Speler().Doe("click butStart", "wait 4", "click butSelect3", "wait 4", NAAR_STAP2, "wait 4", "click ToggleLijstViewButton", "wait 1");
			Assert.Equal("1946mm\n2294mm\n595mm\n1460mm", speler.Tekst("ViewGO/MatenView/dimensions_units"));
			Assert.Equal("1460 mm", speler.Tekst("ViewGO/MatenView/meetlint_yd"));

			speler.KlikLijstKnop("OMBOUW 50 CM (230)");
			speler.Doe("wait 3");
			Assert.Equal(new[] { "OMBOUW 100 CM (230)", "DRAAIDEUR WIT (230)", "DRAAIDEUR WIT (230)", "HOEKKAST (230)", "DRAAIDEUR WIT (230)" }, Regels());
			// Removing the 50 cm outer part cuts the width from 1946 to 1695 mm (251 mm less) and
			// the last value from 1460 to 956 mm.
			Assert.Equal("1695mm\n2294mm\n595mm\n956mm", speler.Tekst("ViewGO/MatenView/dimensions_units"));
			Assert.Equal("1695 mm", speler.Tekst("ViewGO/MatenView/meetlint_x"));
		}

		static string Kastdeel(int index)
		{
			return "ViewGO/EditorView/Container/AchterEditor/Container_kast_0/Container_kastdeel_0_" + index;
		}

		static string[] Namen(string path)
		{
			Transform t = GameObject.Find(path).transform;
			List<string> namen = new List<string>();
			for (int i = 0; i < t.childCount; i++)
			{
				namen.Add(t.GetChild(i).name);
			}
			return namen.ToArray();
		}

		// the listed parts of a kastdeel of the first kast: id, column and slot
		static string Delen(Speler speler, int index)
		{
			KastDeelVO kastdeel = (KastDeelVO)speler.Get<IKastManager>().totaalConfig.Kasten[0].kastdelen[index];
			List<string> delen = new List<string>();
			// Both columns are read at the same slot y, so onderdelenrechts must be at least as
			// long as onderdelen; parts marked "doNotList" are left out, and an empty kastdeel
			// gives "".
			for (int y = 0; y < kastdeel.onderdelen.Length; y++)
			{
				if (kastdeel.onderdelen[y] != null && kastdeel.onderdelen[y].logic != "doNotList")
				{
					delen.Add(kastdeel.onderdelen[y].id + " L" + y);
				}
				if (kastdeel.onderdelenrechts[y] != null)
				{
					delen.Add(kastdeel.onderdelenrechts[y].id + " R" + y);
				}
			}
			return string.Join(", ", delen);
		}

		// the names of the list's lines (their first label, 14 high)
		static string[] Regels()
		{
			// Only the line titles have a label height of exactly 14; the sub-lines and prices
			// have other heights.
			return Speler.Gui("Label").Where(c => c.Rect.height == 14).Select(c => c.Text).ToArray();
		}
	}
}
