/*
 * Tests for step 2 in door mode: door finishes, handles, closings, and the view toggles for doors,
 * dimensions, light, 3D and list. DeurenInStap2 starts each test on the doors of a chosen base
 * cabinet; Kast, Deur and Model then read the result from the first cabinet in IKastManager's
 * configuration and from the 3D objects under Kast_0. Many checks look both at the data and at the
 * scene or list labels, so a change must keep both in step.
 */
using System.Linq;
using Xunit;
using UnityEngine;

namespace kastconfigurator.Tests
{
	public class DeurenEnWeergaveTests
	{
		// from the start to step 2 with the doors shown; basisKast: the step-1 clicks that pick the base cabinet
		private static Speler DeurenInStap2(params string[] basisKast)
		{
			// With no arguments the empty basisKast list adds no clicks and the default base
			// cabinet is used; Doe returns the Speler, so the calls chain.
			return new Speler().Doe("click butStart", "wait 4").Doe(basisKast).Doe("click butStap2", "wait 4", "click ToggleDeurenButton", "wait 1");
		}

		private static KastVO Kast(Speler speler)
		{
			return speler.Get<IKastManager>().totaalConfig.Kasten[0];
		}

		private static KastDeurVO Deur(Speler speler, int kastdeel, int deur = 0)
		{
			// The "as" cast gives null for an item that is not a KastDeelVO, so such a call fails
			// on the deuren access.
			return (Kast(speler).kastdelen[kastdeel] as KastDeelVO).deuren[deur];
		}

		// the names of the 3D model's parts under Kast_0
		private static string[] Model()
		{
			// Instantiated parts carry the "(Clone)" suffix, which the assertions on Model()
			// include.
			return GameObject.Find("Kast_0").GetComponentsInChildren<Transform>().Select(t => t.name).ToArray();
		}

		[Fact]
		public void Uitvoering_DeAangeklikteDeurKrijgtDeGekozenUitvoeringOokDeTweedeVanEenKastdeelVan100()
		{
			// Only the second door of kastdeel 0 gets the oak finish; the first stays white, as
			// the next two lines check.
			Speler speler = DeurenInStap2("click butSelect2").Doe("click butSelect3", "click but_editor_select_0_-100", "click ToggleLijstViewButton");

			Assert.Equal("stock_draaideur_basis_wit_50", Deur(speler, 0, 0).id);
			Assert.Equal("stock_draaideur_basis_eiken_50", Deur(speler, 0, 1).id);
			Assert.Equal("L", Deur(speler, 0, 1).positioning);
			Assert.Contains("stock_draaideur_basis_eiken_50(Clone)", Model());
			Assert.Contains("DRAAIDEUR BARDOLINO EIKEN (230)", Speler.GuiTeksten("Label"));
		}

		[Fact]
		public void Grepen_GreepOpElkeDeurBehalveDeSpiegeldeur_VerplaatsenEnUitDeLijstVerwijderen()
		{
			Speler speler = DeurenInStap2().Doe("click butSelect4", "click but_editor_select_0_0", "click tabGrepen", "click butSelect2");

			Assert.Null(Deur(speler, 0).greep);
			Assert.Equal("Greep_3", Deur(speler, 1).greep.id);
			// Both handle objects are expected in this order, with no handle object on the mirror
			// door.
			Assert.Equal(new[] { "Greep_2(Clone)", "Greep_3(Clone)" }, Model().Where(n => n.StartsWith("Greep")));

			Assert.Equal("L", Deur(speler, 1).positioning);
			// Moving the handle flips the door's positioning from L to R, after which the left
			// button is offered to move it back.
			speler.Doe("click but_editor_right_0_1");
			Assert.Equal("R", Deur(speler, 1).positioning);
			Assert.NotNull(GameObject.Find("but_editor_left_0_1"));

			speler.Doe("click ToggleLijstViewButton");
			// Removing the handle line clears it from the cabinet and from each door, and its
			// label leaves the list.
			speler.KlikLijstKnop("GREEP 3");
			Assert.Null(Kast(speler).greepType);
			Assert.Null(Deur(speler, 1).greep);
			Assert.DoesNotContain("GREEP 3", Speler.GuiTeksten("Label"));
		}

		[Fact]
		public void Sluitingen_SoftcloseOpAlleDeuren_DeLijstknopVerwijdertHem()
		{
			Speler speler = DeurenInStap2().Doe("click tabSluitingen", "click butSelect1", "click ToggleLijstViewButton");

			Assert.Equal("softclose2draai", Kast(speler).sluitingType.id);
			Assert.Equal("softclose2draai", Deur(speler, 0).sluiting.id);
			Assert.Equal("softclose2draai", Deur(speler, 1).sluiting.id);
			Assert.Contains("SOFTCLOSE DRAAIDEUR", Speler.GuiTeksten("Label"));

			// Removing the closing line clears both the cabinet-level type and the per-door
			// closing.
			speler.KlikLijstKnop("SOFTCLOSE DRAAIDEUR");
			Assert.Null(Kast(speler).sluitingType);
			Assert.Null(Deur(speler, 0).sluiting);
			Assert.DoesNotContain("SOFTCLOSE DRAAIDEUR", Speler.GuiTeksten("Label"));
		}

		[Fact]
		public void GeenSluiting_DaarnaWerkenUitvoeringEnHoogteNog()
		{
			// The second button in the closings tab leaves sluitingType null.
			Speler speler = DeurenInStap2().Doe("click tabSluitingen", "click butSelect2");
			Assert.Null(Kast(speler).sluitingType);

			speler.Doe("click tabUitvoeringen", "click butSelect3", "click but_editor_select_0_0");
			Assert.Equal("stock_draaideur_basis_eiken_50", Deur(speler, 0).id);
			Assert.Null(Deur(speler, 0).sluiting);

			// Switching to 200 cm in step 1 maps each door to its 200 cm id while keeping its
			// finish: oak on door 0, white on door 1.
			speler.Doe("click butStap1", "wait 4", "click ByHeight200m");
			Assert.Equal("draaideur_200_basis_eiken", Deur(speler, 0).id);
			Assert.Equal("draaideur_200_basis_wit", Deur(speler, 1).id);
		}

		[Fact]
		public void Weergaveknoppen_SchakelenDeurenMatenLicht3DEnLijstEnTonenHunStand()
		{
			Speler speler = DeurenInStap2();
			IStateManager state = speler.Get<IStateManager>();
			Camera hoofd = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
			// A bitmask with only the Deuren layer's bit set; a layer index of 8, for example,
			// gives 1 << 8 = 256, so "cullingMask & deurenLaag" is non-zero exactly when the
			// camera draws that layer.
			int deurenLaag = 1 << LayerMask.NameToLayer("Deuren");
			System.Func<string, bool> gekozen = naam => GameObject.Find(naam).GetComponent<ButtonComponent>().selected;

			Assert.NotEqual(0, hoofd.cullingMask & deurenLaag);
			Assert.Equal("EDIT_DEUREN_MODE", state.currentMode);
			Assert.True(gekozen("ToggleDeurenButton"));
			speler.Doe("click ToggleDeurenButton");
			// Turning doors off clears that bit and returns to kastdeel editing.
			Assert.Equal(0, hoofd.cullingMask & deurenLaag);
			Assert.Equal("EDIT_KAST_PARTS_STATE", state.currentState);
			Assert.Equal("EDIT_KASTDEEL_MODE", state.currentMode);
			Assert.False(gekozen("ToggleDeurenButton"));

			speler.Doe("click ToggleMatenButton");
			Assert.True(GameObject.FindGameObjectWithTag("matenCam").GetComponent<Camera>().enabled);
			Assert.True(gekozen("ToggleMatenButton"));

			// a disabled button is dimmed and takes no click
			ButtonComponent maten = GameObject.Find("ToggleMatenButton").GetComponent<ButtonComponent>();
			// The matenCam stays enabled after the click, showing the click was ignored, and the
			// button is drawn at alpha 0.5. It is enabled again so later clicks work.
			maten.isEnabled = false;
			speler.Doe("wait 0.02", "click ToggleMatenButton");
			Assert.True(GameObject.FindGameObjectWithTag("matenCam").GetComponent<Camera>().enabled);
			Assert.Equal(0.5f, maten.GetComponent<Renderer>().material.color.a);
			maten.isEnabled = true;

			LightBehaviour licht = GameObject.Find("LightCAM_Controls").GetComponent<LightBehaviour>();
			speler.Doe("click ToggleLichtButton", "wait 4");
			// The last argument is the number of decimal places compared: light off gives 0.1 and
			// 0.3, light on gives 0.45 and 0.65.
			Assert.Equal(0.1f, licht.DirLight.intensity, 2);
			Assert.Equal(0.3f, RenderSettings.ambientIntensity, 2);
			Assert.False(gekozen("ToggleLichtButton"));
			speler.Doe("click ToggleLichtButton", "wait 4");
			Assert.Equal(0.45f, licht.DirLight.intensity, 2);
			Assert.Equal(0.65f, RenderSettings.ambientIntensity, 2);
			Assert.True(gekozen("ToggleLichtButton"));

			speler.Doe("click Toggle3DViewButton", "wait 4");
			Assert.True(GameObject.Find("CameraManager").GetComponent<CameraView>().Camera3D);
			Assert.Equal(44f, hoofd.fieldOfView, 0);
			Assert.True(gekozen("Toggle3DViewButton"));

			// The list view starts hidden; each click on its button toggles the labels and the
			// button's selected state.
			Assert.Empty(Speler.GuiTeksten("Label"));
			speler.Doe("click ToggleLijstViewButton");
			Assert.Contains("OMBOUW 50 CM (230)", Speler.GuiTeksten("Label"));
			Assert.True(gekozen("ToggleLijstViewButton"));
			speler.Doe("click ToggleLijstViewButton");
			Assert.Empty(Speler.GuiTeksten("Label"));
			Assert.False(gekozen("ToggleLijstViewButton"));
		}

		[Fact]
		public void Zweefdeurkast_UitvoeringPerDeur_SoftcloseResetBlijftBuitenDeBasiskast()
		{
			Speler speler = DeurenInStap2("click kastZweef", "click butSelect2").Doe("click butSelect3", "click but_editor_select_0_-98");
			// Sliding doors belong to the cabinet itself (Kast(speler).deuren), not to a kastdeel,
			// so only the second door takes the oak finish.
			Assert.Equal("stock_zweefdeur_basis_wit_75", Kast(speler).deuren[0].id);
			Assert.Equal("stock_zweefdeur_eiken_75", Kast(speler).deuren[1].id);
			Assert.Contains("stock_zweefdeur_eiken_75R(Clone)", Model());

			speler.Doe("click tabSluitingen", "click butSelect1", "click ToggleLijstViewButton");
			Assert.Equal("softclose1zweef", Kast(speler).deuren[0].sluiting.id);
			// Removing the closing through the list clears it from the doors as well.
			speler.KlikLijstKnop("SOFTCLOSE ZWEEFDEUR");
			Assert.Null(Kast(speler).deuren[0].sluiting);
			Assert.DoesNotContain("SOFTCLOSE ZWEEFDEUR", Speler.GuiTeksten("Label"));

			// a soft-close chosen on the kast stays out of its base cabinet
			speler.Doe("click butSelect1", "click butStap1", "wait 4", "click butSelect1", "click butSelect2");
			// Back in step 1, choosing a base cabinet brings the white doors back and no closing,
			// even though the closing button was clicked just before.
			Assert.Null(Kast(speler).deuren[0].sluiting);
			Assert.Equal("stock_zweefdeur_basis_wit_75", Kast(speler).deuren[1].id);
			Assert.DoesNotContain("SOFTCLOSE ZWEEFDEUR", Speler.GuiTeksten("Label"));
		}

		[Fact]
		public void SpiegelEnLegeDeur_KrijgenGeenGreepOfSluitingOokOp200cmEnNaEenUitvoeringswissel()
		{
			Speler speler = DeurenInStap2("click ByHeight200m").Doe("click tabGrepen", "click butSelect2", "click tabUitvoeringen",
				"click butSelect4", "click but_editor_select_0_0");
			Assert.Equal("draaideur_200_spiegel", Deur(speler, 0).id);
			// The mirror door on 200 cm gets no handle even though a handle was chosen for the
			// cabinet.
			Assert.Null(Deur(speler, 0).greep);

			// The three arrow clicks move the selector bar before butSelect5 is used, which here
			// gives the empty door.
			speler.Doe("click RightArrowButton", "click RightArrowButton", "click RightArrowButton", "click butSelect5", "click but_editor_select_0_1",
				"click tabGrepen", "click butSelect3");
			Assert.Equal("draaideur_200_leeg", Deur(speler, 1).id);
			Assert.Null(Deur(speler, 0).greep);
			Assert.Null(Deur(speler, 1).greep);
			// The empty door has no handle, so no button to move one is shown.
			Assert.Null(GameObject.Find("but_editor_right_0_1"));

			speler.Doe("click tabSluitingen", "click butSelect1");
			// The closing does go onto the mirror door; only the empty door stays without one.
			Assert.Equal("softclose2draai", Deur(speler, 0).sluiting.id);
			Assert.Null(Deur(speler, 1).sluiting);
		}
	}
}
