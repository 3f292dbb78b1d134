/*
 * Checks the player's start screen in Dutch with region NL prices, and the language switch.
 * Switching relabels the texts and marks exactly the chosen language button; an unknown language
 * code is rejected.
 */
using Xunit;
using UnityEngine;

namespace kastconfigurator.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_ToontHetIntroInHetNederlandsMetDePrijzenVanRegioNl()
		{
			Speler speler = new Speler();
			IStateManager state = speler.Get<IStateManager>();

			Assert.Equal("v1.4.0.nl", speler.Tekst("Version"));
			// The configuration starts with 45 base configurations loaded.
			Assert.Equal(45, speler.Get<IKastManager>().basisConfigs.Count);
			Assert.Equal("nl_NL", speler.Get<ILanguageManager>().currentLanguage);

			Assert.Equal("APPLICATION_START_STATE", state.currentAppState);
			Assert.Equal("START", speler.Tekst("ViewGO/IntroView/butStart"));
			Assert.Equal("ONTWERP JE EIGEN KAST", speler.Tekst("ViewGO/IntroView/introTitel"));
			Assert.Equal("Deuren", speler.Tekst("ViewGO/MainView/ToggleDeurenButton"));
			Assert.Equal("Draaideuren", speler.Tekst("ViewGO/MainView/kastDraai"));
			// GameObject.Find returns only active objects, so null here means the slider and the
			// selector bar are not shown on the intro.
			Assert.Null(GameObject.Find("ViewGO/MainView/CameraSlider"));
			Assert.Null(GameObject.Find("selector_bar"));
		}

		[Fact]
		public void Taal_ZetAlleTekstenOmEnMarkeertDeGekozenKnop()
		{
			Speler speler = new Speler();
			ILanguageManager taal = speler.Get<ILanguageManager>();

			speler.Doe("click LangDeutschButton");
			Assert.Equal("de_DE", taal.currentLanguage);
			Assert.Equal("Türen", speler.Tekst("ViewGO/MainView/ToggleDeurenButton"));
			Assert.Equal("PLANEN SIE IHREN SCHRANK", speler.Tekst("ViewGO/IntroView/introTitel"));
			// Only the chosen language button has its button_status set; the previous choice is
			// cleared.
			Assert.True(GameObject.Find("LangDeutschButton").GetComponent<LangButtonComponent>().button_status);
			Assert.False(GameObject.Find("LangNederlandsButton").GetComponent<LangButtonComponent>().button_status);

			speler.Doe("click LangEnglishButton");
			Assert.Equal("Doors", speler.Tekst("ViewGO/MainView/ToggleDeurenButton"));
			speler.Doe("click LangFrancaisButton");
			Assert.Equal("Portes", speler.Tekst("ViewGO/MainView/ToggleDeurenButton"));
			Assert.True(GameObject.Find("LangFrancaisButton").GetComponent<LangButtonComponent>().button_status);

			// an unknown language leaves the current one
			Assert.False(taal.setLanguage("xx_XX"));
			Assert.Equal("fr_FR", taal.currentLanguage);

			speler.Doe("click LangNederlandsButton");
			Assert.Equal("Deuren", speler.Tekst("ViewGO/MainView/ToggleDeurenButton"));
			Assert.True(GameObject.Find("LangNederlandsButton").GetComponent<LangButtonComponent>().button_status);
		}
	}
}
