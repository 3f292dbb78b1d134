using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using MailServer;
using UnityEngine;
using Xunit;

namespace kastconfigurator.Tests
{
	public class BestellenTests
	{
		[Fact]
		public void Stap3_ToontDeEmailEnPrintTabsEnDeLijstIsNietMeerTeBewerken()
		{
			Speler speler = new Speler().Doe("click butStart", "wait 4", "click butStap2", "wait 4", "click butStap3", "wait 4");
			MainView main = GameObject.Find("ViewGO/MainView").GetComponent<MainView>();
			KastListView lijst = GameObject.Find("ViewGO/KastListView").GetComponent<KastListView>();

			// Step 3 opens with the e-mail tab selected, the back button pointing at step 2 and
			// the cabinet list locked against edits.
			Assert.Equal("APPLICATION_STAP3_STATE", speler.Get<IStateManager>().currentAppState);
			Assert.True(main.byEmailButton.visible && main.byEmailButton.selected);
			Assert.True(main.byPrintButton.visible);
			Assert.Equal("VERSTUREN", speler.Tekst("ViewGO/MainView/butEmail"));
			Assert.Equal("butStap2", main.backButton.name);
			Assert.True(main.emailVeld.enabled);
			Assert.False(lijst.editEnabled || lijst.isActive);
		}

		[Fact]
		public void Email_StuurtDeBestellijstNaarDeMailStandInEnToontHetSucces()
		{
			// A fresh directory per run, with the Guid in "N" format (32 hex digits, no hyphens),
			// so files from other runs cannot satisfy Assert.Single below.
			string outbox = Path.Combine(Path.GetTempPath(), "kast-outbox-" + Guid.NewGuid().ToString("N"));
			int poort = VrijePoort();
			HttpListener server = MailServerProgram.Start(poort, outbox);
			string oud = Environment.GetEnvironmentVariable("WWW_BASE_URL");
			// Only scheme, host and port are replaced, so the request keeps its own path and query
			// but reaches the listener started just above.
			Environment.SetEnvironmentVariable("WWW_BASE_URL", "http://127.0.0.1:" + poort);
			try
			{
				NaarStap3MetGrepen().Doe("type an@address.nl", "click butEmail", "wait 2");

				// Assert.Single fails unless exactly one mail file was written.
				string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(outbox)));
				Assert.StartsWith("To: an@address.nl\r\nSubject: Uw Stock kast op maat\r\n", mail);
				IsDeBestellijst(mail);
				// Two inline PNG images in the mail; the printed page has a third, the logo, so
				// the print test expects 3.
				Assert.Equal(2, Regex.Matches(mail, "src='data:image/png;base64,").Count);
				// Success leaves emailSuc.selected at 1; the failure case below expects 2.
				Assert.Equal(1, GameObject.Find("ViewGO/MainView").GetComponent<MainView>().emailSuc.selected);
			}
			finally
			{
				// Restored before the server stops, so later tests go back to the URL they had
				// before.
				Environment.SetEnvironmentVariable("WWW_BASE_URL", oud);
				server.Stop();
				Directory.Delete(outbox, true);
			}
		}

		[Fact]
		public void Email_OngeldigAdresEnOnbereikbareWinkelTonenHunMelding()
		{
			string oud = Environment.GetEnvironmentVariable("WWW_BASE_URL");
			// Nothing listens on this port once VrijePoort has released it, so the request fails
			// and WWW reports an error instead of a response.
			Environment.SetEnvironmentVariable("WWW_BASE_URL", "http://127.0.0.1:" + VrijePoort());
			try
			{
				Speler speler = new Speler().Doe("click butStart", "wait 4", "click butStap2", "wait 4", "click butStap3", "wait 4");

				// An address without a top-level domain is rejected; the message is gone again 4.5
				// s later.
				speler.Doe("type an@address", "click butEmail", "wait 1");
				Assert.Contains("Ongeldig e-mailadres!", Speler.GuiTeksten());
				speler.Doe("wait 4.5");
				Assert.DoesNotContain("Ongeldig e-mailadres!", Speler.GuiTeksten());

				speler.Doe("type .nl", "click butEmail", "wait 1");
				Assert.Contains("E-mail verzenden mislukt!", Speler.GuiTeksten());
				Assert.Equal(2, GameObject.Find("ViewGO/MainView").GetComponent<MainView>().emailSuc.selected);
			}
			finally
			{
				Environment.SetEnvironmentVariable("WWW_BASE_URL", oud);
			}
		}

		[Fact]
		public void Print_GeeftDezelfdeLijstMetLogoAanDePrintStringVanDePagina()
		{
			Speler speler = NaarStap3MetGrepen();
			// File.Delete does not throw when the file is missing; deleting first keeps an old
			// file from passing the test.
			File.Delete("printString.html");

			speler.Doe("click ByPrintButton", "click butPrint", "wait 1");

			string html = File.ReadAllText("printString.html");
			IsDeBestellijst(html);
			Assert.Contains("<img alt='logo ZenbeTix' src='data:image/png;base64,iVBORw0KGgo", html);
			// Three embedded images: the logo checked above plus the two that also appear in the
			// e-mail.
			Assert.Equal(3, Regex.Matches(html, "src='data:image/png;base64,").Count);
		}

		[Fact]
		public void TerugKnoppen_GaanNaarStap2En1MetDeKastBehouden()
		{
			Speler speler = NaarStap3MetGrepen();
			IStateManager state = speler.Get<IStateManager>();
			// Kept as a reference so Assert.Same can show that going back reuses this exact
			// configuration object rather than building a new one.
			TotaalVO kast = speler.Get<IKastManager>().totaalConfig;

			speler.Doe("click butStap2", "wait 4");
			Assert.Equal("APPLICATION_STAP2_STATE", state.currentAppState);
			speler.Doe("click butStap1", "wait 4");
			Assert.Equal("APPLICATION_STAP1_STATE", state.currentAppState);

			Assert.Same(kast, speler.Get<IKastManager>().totaalConfig);
			Assert.Equal("Greep_3", kast.Kasten[0].greepType);
			Assert.Equal("1946mm\n2294mm\n595mm\n1460mm", speler.Tekst("ViewGO/MatenView/dimensions_units"));
		}

		// the third basis kast (100 cm with a 50 cm corner, four doors) with handle Greep_3, in step 3
		static Speler NaarStap3MetGrepen()
		{
			return new Speler().Doe("click butStart", "wait 4", "click butSelect3", "wait 1", "click butStap2", "wait 4",
				"click ToggleDeurenButton", "wait 4", "click tabGrepen", "wait 1", "click butSelect2", "wait 1", "click butStap3", "wait 4");
		}

		// sorted article numbers, sets rounded up, prices of region nl and the total
		static void IsDeBestellijst(string html)
		{
			// Columns are picked by their style width: 6em the article numbers, 2em the
			// quantities, 6.5em the amounts. Sum check: 59 + 69 + 150 + 116 + 15.98 = 409.98, the
			// total asserted below.
			Assert.Equal(new[] { "12406000", "12406010", "12406015", "12406050", "12406083" }, Kolom(html, "6em"));
			Assert.Equal(new[] { "1", "1", "1", "4", "2" }, Kolom(html, "2em"));
			Assert.Equal(new[] { "&euro; 59.00", "&euro; 69.00", "&euro; 150.00", "&euro; 116.00", "&euro; 15.98" }, Kolom(html, "6.5em"));
			Assert.Contains("Totaal incl. 21% BTW</td>\n<td style='text-align:right;vertical-align:top;font-weight:bold;padding-top:1em;border-top:1px solid #000;'> &euro; 409.98</td>", html);
		}

		static string[] Kolom(string html, string breedte)
		{
			// Regex.Escape makes the dot in "6.5em" literal, and because the pattern needs
			// "width:" right before the width and ";'>" right after it, "6em" cannot match a 6.5em
			// cell.
			return Regex.Matches(html, "width:" + Regex.Escape(breedte) + ";'>([^<]*)</td>").Select(m => m.Groups[1].Value).ToArray();
		}

		static int VrijePoort()
		{
			// Port 0 lets the OS choose a free loopback port; it is read, then released, so
			// nothing holds it between this call and its use.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int poort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return poort;
		}
	}
}
