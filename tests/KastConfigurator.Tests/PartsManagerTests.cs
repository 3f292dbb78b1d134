/*
 * Checks the catalogue lookups. getPartById returns a detached copy and falls back to LadeBlok_50
 * for an unknown id. getPartByProperties needs all five properties to match, and
 * getPartByProperties2 skips the ones passed as null; both return copies, and null when nothing
 * matches.
 */
using Xunit;

namespace kastconfigurator.Tests
{
	public class PartsManagerTests
	{
		private readonly PartsManager parts = new PartsManager();

		[Fact]
		public void GetPartById_GeeftEenLosseKopieEnLadeBlok50VoorEenOnbekendId()
		{
			KastDeurVO deur = (KastDeurVO)parts.getPartById("stock_draaideur_spiegel_50");

			Assert.Equal("Spiegel/wit", deur.uitvoering);
			Assert.Equal("12406070", deur.artikelnummer);
			Assert.Equal(59f, deur.prijs);
			Assert.NotSame(parts.allParts["stock_draaideur_spiegel_50"], deur);
			// Changing the copy's price leaves the catalogue entry at 59, which proves the copy is
			// detached.
			deur.prijs = 1f;
			Assert.Equal(59f, parts.allParts["stock_draaideur_spiegel_50"].prijs);

			IPartVO onbekend = parts.getPartById("bestaat_niet");

			Assert.Equal("LadeBlok_50", onbekend.id);
			Assert.NotSame(parts.allParts["LadeBlok_50"], onbekend);
		}

		[Fact]
		public void GetPartByProperties_VindtHetOnderdeelMetDieEigenschappen()
		{
			// all five properties must match (ChangeHeightKastDeelCommand, switchOmbouwAanbouw)
			IPartVO aanbouw = parts.getPartByProperties("KastDeel", "aanbouw", 200, 75, "wit");
			Assert.Equal("Aanbouw_200_75", aanbouw.id);
			Assert.NotSame(parts.allParts["Aanbouw_200_75"], aanbouw);
			// No ombouw 200x75 in that finish exists, so the lookup returns null rather than a
			// fallback part.
			Assert.Null(parts.getPartByProperties("KastDeel", "ombouw", 200, 75, "Bardolino"));

			// getPartByProperties2 leaves out the properties given as null
			IPartVO legplank = parts.getPartByProperties2(null, "legplank", null, 75, null);
			Assert.Equal("stock_legplank_75", legplank.id);
			Assert.NotSame(parts.allParts["stock_legplank_75"], legplank);
			// A width with no shelf gives null, unlike getPartById, which falls back to
			// LadeBlok_50.
			Assert.Null(parts.getPartByProperties2(null, "legplank", null, 25));
		}
	}
}
