/*
 * End-to-end tests of step 1, choosing a base kast. Each test starts a fresh player through
 * Speler, sends it clicks and waits, then reads the scene: the selector items and their highlight,
 * the kast's GameObject hierarchy under KAST, the dimensions text under MATEN, and the camera
 * angle. The configuration is also checked through the IKastManager from the context.
 */
using System.Linq;
using Xunit;
using UnityEngine;

namespace kastconfigurator.Tests
{
	public class Stap1BasiskastTests
	{
		/// <summary>
		/// Below this prefix, kasten sit in the Achter, Links or Rechts containers as Kast_n, where
		/// n counts across all three containers.
		/// </summary>
		const string KAST = "ViewGO/Kast3DView/Container_KastTotaal/";
		const string MATEN = "ViewGO/MatenView/dimensions_units";

		static SelectorItem[] Items()
		{
			return GameObject.FindGameObjectsWithTag("selectableItem").Select(go => go.GetComponent<SelectorItem>()).ToArray();
		}

		static string[] Gemarkeerd()
		{
			// A highlighted item's name is the loaded configuration id plus "Select".
			return Items().Where(item => item.activeThumb).Select(item => item.name).ToArray();
		}

		static float Camerahoek()
		{
			return GameObject.Find("CameraManager").GetComponent<CameraManager>().setangle.value;
		}

		static string[] Kinderen(Transform t)
		{
			// Direct children only, in sibling order. Unity appends "(Clone)" to the names of
			// instantiated objects.
			return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name).ToArray();
		}

		[Fact]
		public void Start_OpentStap1OpDeDraaideurtabMetDe50x50Basiskast()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4");

			Assert.True(GameObject.Find("kastDraai").GetComponent<ButtonComponent>().selected);
			// The draaideur tab shows 15 base kasten, and all of them are draaideur ones.
			Assert.Equal(15, Items().Length);
			Assert.All(Items(), item => Assert.StartsWith("basiskast_draai_", item.id));
			Assert.Equal("basiskast_draai_50x50_basis", speler.Get<IKastManager>().totaalConfig.id);
			Assert.Equal(new[] { "basiskast_draai_50x50_basisSelect" }, Gemarkeerd());

			Transform kast = GameObject.Find(KAST + "Achter/Kast_0").transform;
			Assert.Equal(new[] { "stock_kast_ombouw_50(Clone)", "stock_kast_aanbouw_50(Clone)" }, Kinderen(kast));
			Transform ombouw = kast.GetChild(0);
			// The narrow ombouw carries a shelf, a rod, the door and its hinges; the handle hangs
			// under the door.
			Assert.Equal(new[] { "stock_legplank_50(Clone)", "stock_roede_50(Clone)", "stock_draaideur_basis_wit_50(Clone)", "Scharnieren(Clone)" }, Kinderen(ombouw));
			Assert.Equal(new[] { "Greep_1(Clone)" }, Kinderen(ombouw.GetChild(2)));

			Assert.Equal("990mm\n2294mm\n595mm\n595mm", speler.Tekst(MATEN));
			Assert.Equal(3, Camerahoek());
		}

		[Fact]
		public void OntbrekendKastdeelPrefab_DeAndereKastdelenWordenGetekend()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4");
			// The 100 ombouw prefab is removed before the selection. Building the kast then skips
			// that kastdeel and still draws the aanbouw beside it.
			GameObject.Find("ViewGO/Kast3DView").GetComponent<Kast3DView>().prefabsList.RemoveAll(prefab => prefab.name == "stock_kast_ombouw_100");
			speler.Doe("click butSelect5", "wait 1");

			Assert.Equal("basiskast_draai_100x50_basis", speler.Get<IKastManager>().totaalConfig.id);
			Transform kast = GameObject.Find(KAST + "Achter/Kast_0").transform;
			Assert.Equal(new[] { "stock_kast_aanbouw_50(Clone)" }, Kinderen(kast));
			Assert.Contains("stock_draaideur_basis_wit_50(Clone)", Kinderen(kast.GetChild(0)));
		}

		[Fact]
		public void TabsPijlenEnSelectieknoppen_LadenDeGetoondeBasiskast()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4", "click kastZweef", "wait 1");
			IKastManager kasten = speler.Get<IKastManager>();
			SelectorView selector = GameObject.Find("ViewGO/SelectorView").GetComponent<SelectorView>();

			Assert.Equal(7, Items().Length);
			Assert.All(Items(), item => Assert.StartsWith("basiskast_zweef_", item.id));
			Assert.Equal("basiskast_zweef_150_basis_leeg", kasten.totaalConfig.id);

			// the bar scrolls no further than its last five: butSelect5 then loads the last one
			speler.Doe("click RightArrowButton", "click RightArrowButton", "click RightArrowButton", "click butSelect5", "wait 1");
			// The zweefdeur tab has 7 items and five buttons, so the scroll position tops out at 7
			// - 5 = 2, even after three clicks.
			Assert.Equal(2, selector.selectPosition);
			Assert.Equal("basiskast_zweef_200x200_basis_leeg", kasten.totaalConfig.id);
			Assert.Equal(new[] { "basiskast_zweef_200x200_basis_leegSelect" }, Gemarkeerd());
			// The text is read only after an extra "wait 2".
			Assert.Equal("3924mm\n2294mm\n595mm\n595mm", speler.Doe("wait 2").Tekst(MATEN));

			// One step back puts the scroll position at 1, so butSelect1 now shows a different
			// base kast than at the start.
			speler.Doe("click LeftArrowButton", "click butSelect1", "wait 1");
			Assert.Equal("basiskast_zweef_100x50_basis", kasten.totaalConfig.id);

			speler.Doe("click kastOpen", "wait 1");
			Assert.All(Items(), item => Assert.StartsWith("basiskast_open_", item.id));
			Assert.Equal("basiskast_open_50_basis", kasten.totaalConfig.id);
			Assert.True(GameObject.Find("kastOpen").GetComponent<ButtonComponent>().selected);
		}

		[Fact]
		public void Hoogte_ZetDeKastOp200EnTerugOp230()
		{
			// Switching to 200 high swaps every kastdeel, door and door fitting for its 200
			// variant.
			Speler speler = new Speler().Doe("click butStart", "wait 4", "click kastZweef", "click ByHeight200m", "wait 2");
			KastVO kast = speler.Get<IKastManager>().totaalConfig.Kasten[0];

			Assert.Equal(200, kast.famHeight);
			Assert.Equal(new[] { "Ombouw_200_75", "Aanbouw_200_75" }, kast.kastdelen.Cast<KastDeelVO>().Select(d => d.id));
			Assert.Equal(new[] { "zweefdeur_200_basis_75", "zweefdeur_200_basis_75" }, kast.deuren.Select(d => d.id));
			Assert.Equal("zweefdeur_200_beslag_150", kast.deurBeslag.id);
			Assert.NotNull(GameObject.Find(KAST + "Achter/Kast_0/Ombouw_200_75(Clone)"));
			Assert.NotNull(GameObject.Find(KAST + "Achter/Kast_0/zweefdeur_200_basis_75L(Clone)"));
			Assert.Equal("1476mm\n2006mm\n595mm\n595mm", speler.Tekst(MATEN));
			Assert.True(GameObject.Find("ByHeight200m").GetComponent<ButtonComponent>().selected);

			// Going back to 230 restores the stock ids and the 230 door fitting; the width text is
			// unchanged from the 200 case.
			speler.Doe("click ByHeight230m", "wait 2");
			kast = speler.Get<IKastManager>().totaalConfig.Kasten[0];
			Assert.Equal(new[] { "stock_kast_ombouw_75", "stock_kast_aanbouw_75" }, kast.kastdelen.Cast<KastDeelVO>().Select(d => d.id));
			Assert.Equal("stock_zweefdeur_basis_wit_75", kast.deuren[0].id);
			Assert.Equal("zweefdeur_230_beslag_150", kast.deurBeslag.id);
			Assert.Equal("1476mm\n2294mm\n595mm\n595mm", speler.Tekst(MATEN));
		}

		[Fact]
		public void Hoekkast_ZetDeHoekvlaggenEnDeCamerahoek()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4", "click butSelect4", "wait 2");
			TotaalVO totaal = speler.Get<IKastManager>().totaalConfig;

			Assert.Equal("basiskast_draai_100_hl_50_100_hr_100_basis", totaal.id);
			Assert.True(totaal.hoekLinks && totaal.hoekRechts);
			// The camera angle follows the corners: 3 with no corner at start, 4 with both
			// corners, 2 with only the right one.
			Assert.Equal(4, Camerahoek());
			Assert.NotNull(GameObject.Find(KAST + "Links/Kast_0/stock_kast_ombouw_100(Clone)"));
			Assert.NotNull(GameObject.Find(KAST + "Achter/Kast_1/HoekKast_230(Clone)"));
			// Kast numbering runs across containers, so the right-hand kast is Kast_4, not Kast_0.
			Assert.NotNull(GameObject.Find(KAST + "Rechts/Kast_4/stock_kast_ombouw_100(Clone)"));
			Assert.Equal("3388mm\n2294mm\n1946mm\n1946mm", speler.Tekst(MATEN));

			speler.Doe("click butSelect3", "wait 1");
			totaal = speler.Get<IKastManager>().totaalConfig;
			Assert.Equal("basiskast_draai_100_hoekr_50_basis", totaal.id);
			Assert.False(totaal.hoekLinks);
			Assert.True(totaal.hoekRechts);
			Assert.Equal(2, Camerahoek());
		}
	}
}
