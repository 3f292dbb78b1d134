/*
 * Checks that TotaalVO.Clone copies the whole configuration deep enough that editing the copy
 * leaves the original untouched. Kasten, kastdelen, slots, doors and their 3D data are all
 * covered, and selection state is not copied. It also checks that KastVO.ShallowClone and the
 * onderdeel Clone keep their fields.
 */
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
			// The handle is the catalogue instance itself, not a copy; the clone is only checked
			// for its id.
			kastdeel.deuren[0].greep = (KastOnderdeelVO)parts.allParts["Greep_3"];
			kastdeel.onderdelen[0] = (KastOnderdeelVO)parts.getPartById("LadeBlok_100");
			kastdeel.naamSelectorView = kastdeel.deuren[0].naamSelectorView = kastdeel.onderdelen[0].naamSelectorView = "selector";
			KastVO kast = new KastVO { key = "kast", deurType = "draaideur", greepType = "Greep_3" };
			kast.kastdelen.Add(kastdeel);
			TotaalVO origineel = new TotaalVO { id = "basiskast_draai_100_basis", activeKastdeel = 0, hoekLinks = true, kastRechts = true, depthLeft = 956, height = 2294, width = 1962 };
			// Index assignment needs Kasten to hold an entry already; the Assert.Single on the
			// original at the end shows a new TotaalVO holds exactly one.
			origineel.Kasten[0] = kast;

			TotaalVO kopie = origineel.Clone();

			// the same configuration, with nothing selected
			Assert.Equal("basiskast_draai_100_basis", kopie.id);
			// The selection is reset to -1 in the copy, although the original has kastdeel 0
			// active.
			Assert.Equal(-1, kopie.activeKastdeel);
			Assert.True(kopie.hoekLinks && kopie.kastRechts);
			Assert.Equal(new[] { 956f, 2294f, 1962f }, new[] { kopie.depthLeft, kopie.height, kopie.width });
			KastVO kopieKast = Assert.Single(kopie.Kasten);
			Assert.Equal("kast", kopieKast.key);
			Assert.Equal("kast", kast.ShallowClone().key);
			Assert.Equal("draaideur", kopieKast.deurType);
			Assert.Equal("Greep_3", kopieKast.greepType);
			KastDeelVO kopieDeel = (KastDeelVO)Assert.Single(kopieKast.kastdelen);
			Assert.Equal("stock_kast_ombouw_100", kopieDeel.id);
			Assert.Equal("LadeBlok_100", kopieDeel.onderdelen[0].id);
			Assert.Equal("stock_draaideur_basis_wit_50", kopieDeel.deuren[0].id);
			Assert.Equal("R", kopieDeel.deuren[0].positioning);
			Assert.Equal("Greep_3", kopieDeel.deuren[0].greep.id);
			Assert.Equal("selector", kopieDeel.naamSelectorView);
			Assert.Equal("selector", kopieDeel.deuren[0].naamSelectorView);
			KastOnderdeelVO kopieLade = (KastOnderdeelVO)kastdeel.onderdelen[0].Clone();
			Assert.Equal("selector", kopieLade.naamSelectorView);

			// edit the copy the way the commands edit the configuration: the original stays as it was
			kopie.Kasten.Add(new KastVO());
			kopieKast.kastdelen.Add(parts.getPartById("stock_kast_aanbouw_50"));
			kopieDeel.onderdelen[20] = (KastOnderdeelVO)parts.getPartById("stock_legplank_100");
			kopieDeel.onderdelenrechts[0] = (KastOnderdeelVO)parts.getPartById("LadeBlok_50");
			kopieDeel.deuren[0].positioning = "L";
			kopieDeel.deuren[0].sluiting = (KastOnderdeelVO)parts.allParts["softclose2draai"];
			kopieDeel.deuren[1] = (KastDeurVO)parts.getPartById("stock_draaideur_basis_wit_50");
			kopieDeel.deuren[0]._3d.width = 1;
			kopieLade._3d.width = 1;
			kopieKast.deurBeslag.id = "zweefdeur_230_beslag_150";

			Assert.Single(origineel.Kasten);
			Assert.Single(kast.kastdelen);
			Assert.Null(kastdeel.onderdelen[20]);
			Assert.Null(kastdeel.onderdelenrechts[0]);
			Assert.Equal("R", kastdeel.deuren[0].positioning);
			Assert.Null(kastdeel.deuren[0].sluiting);
			Assert.Null(kastdeel.deuren[1]);
			Assert.NotEqual(1, kastdeel.deuren[0]._3d.width);
			Assert.NotEqual(1, kastdeel.onderdelen[0]._3d.width);
			// The copy's deurBeslag is a separate object, so renaming it leaves the original's id
			// null.
			Assert.Null(kast.deurBeslag.id);
		}
	}
}
