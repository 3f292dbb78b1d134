using Xunit;

namespace kastconfigurator.Tests
{
	public class SetPriceCommandTests
	{
		[Fact]
		public void Execute_ZetDePrijzenVanDeRegioInDeCatalogus()
		{
			PartsManager parts = new PartsManager();
			StateManager stateManager = new StateManager { currentRegionState = StateManager.REGION_BE_STATE };

			new SetPriceCommand { stateManager = stateManager, partsManager = parts }.Execute();

			Assert.Equal(64f, parts.allParts["stock_kast_ombouw_50"].prijs);
			Assert.Equal(160f, parts.allParts["HoekKast_230"].prijs);
			Assert.Equal(8.99f, parts.allParts["Greep_3"].prijs);
			Assert.Equal(109f, parts.allParts["zweefdeur_230_beslag_200"].prijs);
			Assert.Equal(64.99f, parts.allParts["LadeBlok_100"].prijs);
			Assert.Equal(64f, parts.getPartById("stock_kast_ombouw_50").prijs);
			// parts without an article number stay free
			Assert.Equal(0f, parts.allParts["Greep_1"].prijs);
			Assert.Equal(0f, parts.allParts["stock_draaideur_leeg"].prijs);

			stateManager.currentRegionState = StateManager.REGION_NL_STATE;
			new SetPriceCommand { stateManager = stateManager, partsManager = parts }.Execute();

			Assert.Equal(59f, parts.allParts["stock_kast_ombouw_50"].prijs);
			Assert.Equal(150f, parts.allParts["HoekKast_230"].prijs);
			Assert.Equal(7.99f, parts.allParts["Greep_3"].prijs);
			Assert.Equal(99f, parts.allParts["zweefdeur_230_beslag_200"].prijs);
			Assert.Equal(59.99f, parts.allParts["LadeBlok_100"].prijs);
		}
	}
}
