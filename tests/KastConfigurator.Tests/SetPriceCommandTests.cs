/*
 * Running SetPriceCommand for region BE writes that region's prices into the catalogue entries in
 * place.
 */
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
			// parts without an article number stay free
			Assert.Equal(0f, parts.allParts["Greep_1"].prijs);
		}
	}
}
