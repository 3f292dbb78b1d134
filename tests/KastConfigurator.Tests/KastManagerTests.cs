/*
 * Tests KastManager against the real PartsManager catalogue: widening and narrowing a kastdeel,
 * switching between ombouw and aanbouw, placing the fixed shelf, and UpdateParts dropping or
 * resizing onderdelen. Each test builds kastdelen from catalogue ids through the helpers at the
 * bottom. Where the code under test looks at the surrounding kast, ZetKasten first installs the
 * kasten in kastManager.totaalConfig. The assertions check ids, door positioning and object
 * identity, where Same means carried over and NotSame means replaced by a new object. xUnit builds
 * a new class instance for every test, so parts and kastManager never carry state from one test to
 * the next.
 */
using System.Collections.Generic;
using Xunit;

namespace kastconfigurator.Tests
{
	public class KastManagerTests
	{
		/// <summary>
		/// The catalogue. Tests also read its allParts entries directly, to show that edits to the
		/// copies handed out by getPartById leave the catalogue as it was.
		/// </summary>
		private readonly PartsManager parts;
		private readonly KastManager kastManager;

		public KastManagerTests()
		{
			parts = new PartsManager();
			// Both managers are wired by hand here, and totaalConfig stays as the KastManager
			// builds it until ZetKasten replaces its Kasten list.
			kastManager = new KastManager { partsManager = parts, stateManager = new StateManager() };
		}

		[Fact]
		public void VerbreedEnVersmalKastdeel_GevenHetKastdeelVanDeNieuweBreedteMetZijnDeuren()
		{
			// The active kast is a draaideur kast, the case that the door expectations below are
			// written for.
			ZetKasten(Kast("draaideur"));
			KastDeelVO smal = Kastdeel("stock_kast_ombouw_50");
			// The single narrow door starts as "L"; after widening, the expected pair is "R" then
			// "L", so positioning is set anew rather than copied.
			smal.deuren[0] = Deur("stock_draaideur_basis_eiken_50", "L");
			smal.onderdelen[0] = Onderdeel("LadeBlok_50");
			// The chained assignment keeps a reference to the shelf, so Assert.Same can show it is
			// carried over unchanged. The doors and the drawer block, by contrast, are replaced.
			KastOnderdeelVO legplank = smal.onderdelen[30] = Onderdeel("stock_legplank_50");

			// draaideur 50 -> 100: two copies of the door, right and left; the drawer block widens with it
			KastDeelVO breed = kastManager.VerbreedKastdeel(smal, 50);

			Assert.Equal("stock_kast_ombouw_100", breed.id);
			Assert.Equal("stock_draaideur_basis_eiken_50", breed.deuren[0].id);
			Assert.Equal("stock_draaideur_basis_eiken_50", breed.deuren[1].id);
			Assert.Equal("R", breed.deuren[0].positioning);
			Assert.Equal("L", breed.deuren[1].positioning);
			// The doors are new objects and not shared with each other, so editing one door of the
			// wide kastdeel leaves its twin and the narrow original alone.
			Assert.NotSame(smal.deuren[0], breed.deuren[0]);
			Assert.NotSame(breed.deuren[0], breed.deuren[1]);
			Assert.Equal("LadeBlok_100", breed.onderdelen[0].id);
			// Widening resizes the drawer block but leaves the 50 shelf as it is; resizing shelves
			// is left to UpdateParts, as the last test shows.
			Assert.Same(legplank, breed.onderdelen[30]);

			// 100 -> 50: the first door stays, the second goes
			KastDeelVO terug = kastManager.VersmalKastdeel(breed, 50);

			Assert.Equal("stock_kast_ombouw_50", terug.id);
			Assert.Equal("stock_draaideur_basis_eiken_50", terug.deuren[0].id);
			Assert.NotSame(breed.deuren[0], terug.deuren[0]);
			// Only the first door slot is refilled, with a new copy; slot 1 ends up null.
			Assert.Null(terug.deuren[1]);
			Assert.Same(legplank, terug.onderdelen[30]);
		}

		[Fact]
		public void SwitchOmbouwAanbouw_WisseltHetTypeEnHoudtDeurenSluitingEnOnderdelen()
		{
			ZetKasten(Kast("draaideur"));
			// Taken straight from allParts rather than copied, so Assert.Same below proves the
			// switch moves the same sluiting object onto both doors.
			KastOnderdeelVO softClose = (KastOnderdeelVO)parts.allParts["softclose2draai"];
			KastDeelVO ombouw = Kastdeel("Ombouw_200_100");
			ombouw.deuren[0] = Deur("draaideur_200_kader", "R");
			ombouw.deuren[1] = Deur("draaideur_200_kader", "L");
			ombouw.deuren[0].sluiting = softClose;
			ombouw.deuren[1].sluiting = softClose;
			KastOnderdeelVO legplank = ombouw.onderdelen[10] = Onderdeel("stock_legplank_100");
			KastOnderdeelVO lade = ombouw.onderdelenrechts[0] = Onderdeel("LadeBlok_50");

			// Only the type changes: the id keeps its height and width (200 and 100 here), and
			// both door slots, the onderdelen and the onderdelenrechts are carried over.
			KastDeelVO aanbouw = kastManager.switchOmbouwAanbouw(ombouw);

			Assert.Equal("Aanbouw_200_100", aanbouw.id);
			Assert.Equal("aanbouw", aanbouw.type);
			Assert.Equal("R", aanbouw.deuren[0].positioning);
			Assert.Equal("L", aanbouw.deuren[1].positioning);
			Assert.All(aanbouw.deuren, deur =>
			{
				Assert.Equal("draaideur_200_kader", deur.id);
				Assert.Same(softClose, deur.sluiting);
			});
			Assert.Same(legplank, aanbouw.onderdelen[10]);
			Assert.Same(lade, aanbouw.onderdelenrechts[0]);

			// Switching again goes back, so the two calls form a round trip.
			Assert.Equal("Ombouw_200_100", kastManager.switchOmbouwAanbouw(aanbouw).id);

			// from a narrow kastdeel without a door to a wide one with a door: the wide one's door, right and left
			KastDeelVO breed = Kastdeel("stock_kast_aanbouw_100");
			breed.deuren[0] = Deur("stock_draaideur_basis_wit_50", "L");
			// SwitchKastdeel is called on the narrow, doorless ombouw with the wide kastdeel as
			// its target. The wide kastdeel's single "L" door comes back as a pair, "R" then "L".
			breed = Kastdeel("stock_kast_ombouw_50").SwitchKastdeel(breed, null);
			Assert.Equal("R", breed.deuren[0].positioning);
			Assert.Equal("L", breed.deuren[1].positioning);
		}

		[Fact]
		public void UpdateBasicParts_ZetDeVasteLegplankOpZijnSlotsEnHaaltHemWeerWeg()
		{
			KastDeelVO kastdeel = Kastdeel("stock_kast_ombouw_75");

			// For stock_kast_ombouw_75 the fixed shelf goes into slot 58. It is a copy marked
			// doNotList, while the catalogue entry keeps autoFit.
			kastManager.UpdateBasicParts(kastdeel);

			KastOnderdeelVO vasteLegplank = kastdeel.onderdelen[58];
			Assert.Equal("stock_legplank_75", vasteLegplank.id);
			Assert.Equal("doNotList", vasteLegplank.logic);
			Assert.Equal("autoFit", parts.allParts["stock_legplank_75"].logic);
			// On an empty kastdeel, the fixed shelf is the only part placed.
			Assert.Single(kastdeel.onderdelen, onderdeel => onderdeel != null);

			// the model update runs it every time: a filled slot is left alone
			kastManager.UpdateBasicParts(kastdeel);
			Assert.Same(vasteLegplank, kastdeel.onderdelen[58]);

			// 200 high: slot 49; corner kastdeel 230 high: slots 30 and 50, with the corner shelf
			Assert.Equal("stock_legplank_100", kastManager.UpdateBasicParts(Kastdeel("Aanbouw_200_100")).onderdelen[49].id);
			KastDeelVO hoek = kastManager.UpdateBasicParts(Kastdeel("HoekKast_230"));
			Assert.Equal("Legplank_Hoekkast", hoek.onderdelen[30].id);
			Assert.Equal("Legplank_Hoekkast", hoek.onderdelen[50].id);

			// remove (before a height change): the shelf and the light under it go, other parts stay
			kastdeel.onderdelen[57] = Onderdeel("verlichting_led_75");
			kastdeel.onderdelen[20] = Onderdeel("stock_legplank_75");

			// The second argument, true, switches UpdateBasicParts from placing to removing. Slot
			// 57, just below the fixed slot 58, is cleared along with the shelf, while the shelf
			// at 20 is kept.
			kastManager.UpdateBasicParts(kastdeel, true);

			Assert.Null(kastdeel.onderdelen[58]);
			Assert.Null(kastdeel.onderdelen[57]);
			Assert.Equal("stock_legplank_75", kastdeel.onderdelen[20].id);
		}

		[Fact]
		public void UpdateParts_LaatOnderdelenVallenDieNietMeerInHetKastdeelPassen()
		{
			// open kastdeel 75 wide, 200 high: 60 slots, fixed shelf at 49
			KastDeelVO kastdeel = Kastdeel("Aanbouw_200_75");
			kastdeel.onderdelen[0] = Onderdeel("LadeBlok_50");
			kastdeel.onderdelenrechts[0] = Onderdeel("LadeBlok_50");
			kastdeel.onderdelen[15] = Onderdeel("schoenenmand_50");
			kastdeel.onderdelen[40] = Onderdeel("LadeBlok_75");
			kastdeel.onderdelen[49] = Onderdeel("stock_legplank_75");
			kastdeel.onderdelen[57] = Onderdeel("stock_legplank_75");
			KastDeelVO breedLinks = Kastdeel("Aanbouw_200_75");
			breedLinks.onderdelen[0] = Onderdeel("LadeBlok_75");
			breedLinks.onderdelenrechts[5] = Onderdeel("stock_spiegel_115");
			KastDeelVO zwevend = Kastdeel("Aanbouw_200_75");
			zwevend.onderdelenrechts[5] = Onderdeel("LadeBlok_50");
			// The three kastdelen become kastdeel indices 0, 1 and 2 of kast 0.
			ZetKasten(Kast("GEENDEUREN_TYPE", kastdeel, breedLinks, zwevend));

			// The first array holds kast indices and the second holds kastdeel indices within
			// them, as the two calls in the next test confirm (kast 0 with two kastdelen, kast 1
			// with three).
			kastManager.UpdateParts(new[] { 0 }, new[] { 0, 1, 2 });

			// A lone 50 drawer block in the left column fits a 75 kastdeel and stays; the fixed
			// shelf at slot 49 stays as well.
			Assert.Equal("LadeBlok_50", kastdeel.onderdelen[0].id);
			Assert.Equal("stock_legplank_75", kastdeel.onderdelen[49].id);
			Assert.Null(kastdeel.onderdelenrechts[0]);	// 50 + 50 beside it is wider than 75
			Assert.Null(kastdeel.onderdelen[15]);		// there is no 75 wide shoe basket
			Assert.Null(kastdeel.onderdelen[40]);		// 40 + 15 slots reaches the fixed shelf
			Assert.Null(kastdeel.onderdelen[57]);		// 57 + 4 slots is above the 60 slots
			Assert.Equal("LadeBlok_75", breedLinks.onderdelen[0].id);
			Assert.Null(breedLinks.onderdelenrechts[5]);	// the mirror beside the 75 drawer block is wider than 75
			Assert.Null(zwevend.onderdelenrechts[5]);		// a right drawer block above the floor stands on another
		}

		[Fact]
		public void UpdateParts_LaatSpiegelsEnMandenVallenWaarDeDeurenZeNietToelaten()
		{
			KastDeelVO deurRechts = Kastdeel("stock_kast_ombouw_50");
			deurRechts.deuren[0] = Deur("stock_draaideur_basis_wit_50", "R");
			KastDeelVO deurLinks = Kastdeel("stock_kast_aanbouw_50");
			deurLinks.deuren[0] = Deur("stock_draaideur_basis_wit_50", "L");
			foreach (KastDeelVO kastdeel in new[] { deurRechts, deurLinks })
			{
				kastdeel.onderdelen[5] = Onderdeel("stock_spiegel_115");
				kastdeel.onderdelenrechts[5] = Onderdeel("stock_spiegel_115");
			}
			KastDeelVO[] zweefdelen = { Kastdeel("stock_kast_ombouw_50"), Kastdeel("stock_kast_aanbouw_50"), Kastdeel("stock_kast_aanbouw_50") };
			foreach (KastDeelVO kastdeel in zweefdelen)
			{
				kastdeel.onderdelen[10] = Onderdeel("stock_mand_85_50");
			}
			// Kast 0 is a draaideur kast with one door per kastdeel; kast 1 is a zweefdeur kast
			// whose three doorless kastdelen are ends and middle.
			ZetKasten(Kast("draaideur", deurRechts, deurLinks), Kast("zweefdeur", zweefdelen));

			// Each kast is updated by its own call, and each call names that kast's kastdeel
			// indices.
			kastManager.UpdateParts(new[] { 0 }, new[] { 0, 1 });
			kastManager.UpdateParts(new[] { 1 }, new[] { 0, 1, 2 });

			// draaideur: no mirror in the left column behind an "R" door, none in the right column behind an "L" door
			Assert.Null(deurRechts.onderdelen[5]);
			Assert.Equal("stock_spiegel_115", deurRechts.onderdelenrechts[5].id);
			Assert.Equal("stock_spiegel_115", deurLinks.onderdelen[5].id);
			Assert.Null(deurLinks.onderdelenrechts[5]);
			// zweefdeur, 50 wide: no basket in a middle kastdeel, but at either end
			Assert.Equal("stock_mand_85_50", zweefdelen[0].onderdelen[10].id);
			Assert.Null(zweefdelen[1].onderdelen[10]);
			Assert.Equal("stock_mand_85_50", zweefdelen[2].onderdelen[10].id);
		}

		[Fact]
		public void UpdateParts_MaaktOnderdelenZoBreedAlsHetKastdeel()
		{
			KastDeelVO breed = Kastdeel("stock_kast_ombouw_100");
			breed.deuren[0] = Deur("stock_draaideur_basis_wit_50", "R");
			breed.deuren[1] = Deur("stock_draaideur_basis_wit_50", "L");
			breed.onderdelen[0] = Onderdeel("LadeBlok_100");
			breed.onderdelen[20] = Onderdeel("stock_mand_180_100");
			breed.onderdelen[29] = Onderdeel("verlichting_led_100");
			breed.onderdelen[30] = Onderdeel("stock_legplank_100");
			// Gives the wide kastdeel its fixed shelf at slot 58 before narrowing, so that
			// resizing can be checked on a shelf marked doNotList.
			kastManager.UpdateBasicParts(breed);
			KastDeelVO hoek = Kastdeel("HoekKast_230");
			hoek.deuren[0] = Deur("stock_draaideur_basis_wit_50", "R");
			hoek.onderdelen[10] = Onderdeel("stock_legplank_50");
			// ZetKasten returns the first kast, so the test can put the narrowed kastdeel back
			// into it.
			KastVO kast = ZetKasten(Kast("draaideur", breed), Kast("draaideur", hoek));

			// as NarrowKastDeelCommand does for a draaideur kast
			kast.kastdelen[0] = kastManager.VersmalKastdeel(breed, 50);
			kastManager.UpdateParts(new[] { 0 }, new[] { 0 });
			kastManager.UpdateParts(new[] { 1 }, new[] { 0 });

			// Read back through the kast, which shows that UpdateParts resized the kastdeel stored
			// in it.
			KastDeelVO smal = (KastDeelVO)kast.kastdelen[0];
			// Every part, whatever its kind, moves from its 100 id to the matching 50 id and keeps
			// its slot.
			Assert.Equal("LadeBlok_50", smal.onderdelen[0].id);
			Assert.Equal("stock_mand_180_50", smal.onderdelen[20].id);
			Assert.Equal("verlichting_led_50", smal.onderdelen[29].id);
			Assert.Equal("stock_legplank_50", smal.onderdelen[30].id);
			Assert.Equal("stock_legplank_50", smal.onderdelen[58].id);
			// a resized shelf keeps its own logic: the fixed one stays unlisted, the placed one listed
			Assert.Equal("doNotList", smal.onderdelen[58].logic);
			Assert.Equal("autoFit", smal.onderdelen[30].logic);
			Assert.Equal("autoFit", parts.allParts["stock_legplank_50"].logic);
			// shelves in a corner kastdeel keep their width
			Assert.Equal("stock_legplank_50", hoek.onderdelen[10].id);
		}

		/// <summary>
		/// Replaces every kast in the configuration and makes kast 0 active. Called with no kasten,
		/// kasten[0] throws.
		/// </summary>
		private KastVO ZetKasten(params KastVO[] kasten)
		{
			kastManager.totaalConfig.Kasten = new List<KastVO>(kasten);
			kastManager.totaalConfig.activeKast = 0;
			return kasten[0];
		}

		/// <summary>
		/// Kastdelen are appended in argument order, and that order is the kastdeel index that
		/// UpdateParts takes.
		/// </summary>
		private static KastVO Kast(string deurType, params KastDeelVO[] kastdelen)
		{
			KastVO kast = new KastVO { deurType = deurType };
			kast.kastdelen.AddRange(kastdelen);
			return kast;
		}

		/// <summary>
		/// getPartById returns a copy; an unknown id does not return null but falls back to
		/// LadeBlok_50 (see PartsManagerTests).
		/// </summary>
		private KastDeelVO Kastdeel(string id)
		{
			return (KastDeelVO)parts.getPartById(id);
		}

		private KastOnderdeelVO Onderdeel(string id)
		{
			return (KastOnderdeelVO)parts.getPartById(id);
		}

		private KastDeurVO Deur(string id, string positioning)
		{
			KastDeurVO deur = (KastDeurVO)parts.getPartById(id);
			// Positioning is set on the copy only, so the catalogue's door keeps its own value.
			deur.positioning = positioning;
			return deur;
		}
	}
}
