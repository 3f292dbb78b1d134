using Xunit;

namespace kastconfigurator.Tests
{
	public class ValueObjectTests
	{
		[Fact]
		public void TotaalVOClone_IsLosVanHetOrigineelTotInDeSlotsEnDeurenVanDeKastdelen()
		{
			PartsManager parts = new PartsManager();
			KastDeelVO kastdeel = (KastDeelVO)parts.getPartById("stock_kast_ombouw_100");
			kastdeel.deuren[0] = (KastDeurVO)parts.getPartById("stock_draaideur_basis_wit_50");
			kastdeel.deuren[0].positioning = "R";
			kastdeel.deuren[0].greep = (KastOnderdeelVO)parts.allParts["Greep_3"];
			kastdeel.onderdelen[0] = (KastOnderdeelVO)parts.getPartById("LadeBlok_100");
			KastVO kast = new KastVO { deurType = "draaideur", greepType = "Greep_3" };
			kast.kastdelen.Add(kastdeel);
			TotaalVO origineel = new TotaalVO { id = "basiskast_draai_100_basis", activeKastdeel = 0 };
			origineel.Kasten[0] = kast;

			TotaalVO kopie = origineel.Clone();

			// the same configuration, with nothing selected
			Assert.Equal("basiskast_draai_100_basis", kopie.id);
			Assert.Equal(-1, kopie.activeKastdeel);
			KastVO kopieKast = Assert.Single(kopie.Kasten);
			Assert.Equal("draaideur", kopieKast.deurType);
			Assert.Equal("Greep_3", kopieKast.greepType);
			KastDeelVO kopieDeel = (KastDeelVO)Assert.Single(kopieKast.kastdelen);
			Assert.Equal("stock_kast_ombouw_100", kopieDeel.id);
			Assert.Equal("LadeBlok_100", kopieDeel.onderdelen[0].id);
			Assert.Equal("stock_draaideur_basis_wit_50", kopieDeel.deuren[0].id);
			Assert.Equal("R", kopieDeel.deuren[0].positioning);
			Assert.Equal("Greep_3", kopieDeel.deuren[0].greep.id);

			// edit the copy the way the commands edit the configuration: the original stays as it was
			kopie.Kasten.Add(new KastVO());
			kopieKast.kastdelen.Add(parts.getPartById("stock_kast_aanbouw_50"));
			kopieDeel.onderdelen[20] = (KastOnderdeelVO)parts.getPartById("stock_legplank_100");
			kopieDeel.onderdelenrechts[0] = (KastOnderdeelVO)parts.getPartById("LadeBlok_50");
			kopieDeel.deuren[0].positioning = "L";
			kopieDeel.deuren[0].sluiting = (KastOnderdeelVO)parts.allParts["softclose2draai"];
			kopieDeel.deuren[1] = (KastDeurVO)parts.getPartById("stock_draaideur_basis_wit_50");

			Assert.Single(origineel.Kasten);
			Assert.Single(kast.kastdelen);
			Assert.Null(kastdeel.onderdelen[20]);
			Assert.Null(kastdeel.onderdelenrechts[0]);
			Assert.Equal("R", kastdeel.deuren[0].positioning);
			Assert.Null(kastdeel.deuren[0].sluiting);
			Assert.Null(kastdeel.deuren[1]);
		}
	}
}
