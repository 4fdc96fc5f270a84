/*
 * Walks the Matematika menus through the host. It covers the options screen with its operation
 * checks and difficulty buttons, and the sound toggle. It also covers the locked levels that need
 * internet or a watched video ad, the labels filled from the phone's language, the rating request,
 * and the back key stepping through screens until the game quits. State between launches lives in
 * PlayerPrefs in the test's data folder, so a second Pokreni in one test sees what the first left.
 */
using System.Linq;
using ArabicSupport;
using UnityEngine;
using Xunit;

namespace Igra.Tests
{
	public class MeniTestovi : Pomoc
	{
		[Fact]
		public void PrvoPokretanjeOpcijeIPlayPrvoTutorialPaIgra()
		{
			Pokreni("Matematika");
			// A fresh install starts with tezina 1 and the sabiranje key set.
			Assert.Equal(1, PlayerPrefs.GetInt("tezina"));
			Assert.True(PlayerPrefs.HasKey("sabiranje"));
			D.Dodirni("Dugme1");
			Assert.True(Aktivan("DrugiMeni"));
			Assert.True(Aktivan("SabiranjeCheck"));
			D.Dodirni("DugmeSabiranjeCheck");
			// Tapping the only checked operation leaves it checked. Once DeljenjeCheck is also on,
			// the same tap unchecks it, so at least one operation stays chosen.
			Assert.True(Aktivan("SabiranjeCheck"));
			D.Dodirni("DugmeDeljenjeCheck");
			D.Dodirni("DugmeSabiranjeCheck");
			Assert.False(Aktivan("SabiranjeCheck"));
			D.Dodirni("DugmeTezina3");
			// The material name Stanje2 is how the test sees that difficulty 3 is selected.
			Assert.Equal("Stanje2", O("DugmeTezina3").GetComponent<Renderer>().material.name);
			D.Dodirni("DugmePlay");
			// On this first Play, level 2 loads and KojaScena holds 1, and the checks are saved as
			// PlayerPrefs keys. On the later launch below, Play loads level 1 directly.
			Assert.Equal(2, Application.loadedLevel);
			Assert.Equal(1, PrviSkripta.KojaScena);
			Assert.True(PlayerPrefs.HasKey("deljenje"));
			Assert.False(PlayerPrefs.HasKey("sabiranje"));
			Assert.Equal(3, PlayerPrefs.GetInt("tezina"));

			Pokreni("Matematika");
			D.Dodirni("MoreGames");
			Assert.Equal(1, Ispisano("Android: MoreApps()"));
			D.Dodirni("Zvuk1");
			Assert.True(Aktivan("SOundIsOff"));
			Pokreni("Matematika");
			// The sound choice survives a relaunch: SOundIsOff stays shown and the listener volume
			// is 0.
			Assert.True(Aktivan("SOundIsOff") && !Aktivan("SOundIsOn"));
			Assert.Equal(0f, AudioListener.volume);
			D.Dodirni("Dugme1");
			Assert.True(Aktivan("DeljenjeCheck"));
			Assert.False(Aktivan("SabiranjeCheck"));
			D.Dodirni("DugmePlay");
			Assert.Equal(1, Application.loadedLevel);
		}

		/// <summary>
		/// With no network, tapping the locks shows NoInternet in place of DrugiMeni, and the phone
		/// query repeats after 2.1 seconds.
		/// </summary>
		void ZakljucaniBezNeta()
		{
			D.Dodirni("Dugme1");
			D.Dodirni("Katanci");
			Assert.True(Aktivan("NoInternet"));
			Assert.False(Aktivan("DrugiMeni"));
			int provera = Ispisano(Pitanje);
			D.Cekaj(2.1f);
			Assert.True(Ispisano(Pitanje) > provera);
		}

		[Fact]
		public void OtkljucavanjePrekoNetaIPosleVracanjaUMeni()
		{
			Pokreni("Matematika");
			ZakljucaniBezNeta();
			// InXDugme returns to DrugiMeni, but the levels stay locked, as the second pass below
			// shows.
			D.Dodirni("InXDugme");
			Assert.True(Aktivan("DrugiMeni"));
			D.Dodirni("DugmePlay");
			// Loading Meni directly checks the same lock path after coming back from the game.
			D.Scena("Meni");

			ZakljucaniBezNeta();
			D.Net(true);
			// Once the network appears, the next poll unlocks: Otkljucano is saved, the locks and
			// NoInternet hide, and no output line starts with Greska.
			D.Cekaj(2.1f);
			Assert.True(PlayerPrefs.HasKey("Otkljucano"));
			Assert.False(Aktivan("Katanci"));
			Assert.False(Aktivan("NoInternet"));
			Assert.True(Aktivan("DrugiMeni"));
			Assert.DoesNotContain(Motor.Izlaz, l => l.StartsWith("Greska"));

			Pokreni("Matematika");
			D.Dodirni("Dugme1");
			// The unlock persists across a relaunch.
			Assert.False(Aktivan("Katanci"));
		}

		[Fact]
		public void JezikTelefonaPuniNatpise()
		{
			Pokreni("Matematika");
			Assert.Equal(new[] { "Play", "Tutorial", "More games" }, new[] { Tekst("Tekst0"), Tekst("Tekst1"), Tekst("Tekst2") });
			Assert.Equal("Watch a short video\nand unlock all the\nlevels for free", O("Parser").GetComponent<XMLParser>().Tekstovi[5].text);
			D.Dodirni("Dugme1");
			Assert.True(Aktivan("Tekst14") && Aktivan("Tekst15"));
			Assert.Equal(new[] { "Difficulty", "Operations" }, new[] { Tekst("Tekst14"), Tekst("Tekst15") });
			D.Dodirni("Katanci");
			Assert.False(Aktivan("Tekst14") || Aktivan("Tekst15"));

			// The second argument sets the phone's language. Arabic labels come back passed
			// through ArabicFixer, except Tekstovi[14], which stays as written, and the language
			// is saved under jezik.
			Pokreni("Matematika", "local_ar");
			XMLParser p = O("Parser").GetComponent<XMLParser>();
			Assert.Equal(ArabicFixer.Fix("العب"), p.Tekstovi[0].text);
			Assert.Equal(ArabicFixer.Fix("الجمع"), p.Tekstovi[10].text);
			Assert.Equal("الصعوبة", p.Tekstovi[14].text);
			Assert.Equal("local_ar", PlayerPrefs.GetString("jezik"));
		}

		[Fact]
		public void ReklamaOdgledanaOtkljucavaPreskocenaNe()
		{
			Pokreni("Matematika");
			D.Net(true);
			// After watching an ad loaded with UcitajReklamu(true), Otkljucano must still be
			// missing and the locks still shown.
			UnityAds.UcitajReklamu(true);
			D.Dodirni("Dugme1");
			D.Dodirni("Katanci");
			Assert.True(Aktivan("WatchEkran"));
			D.Dodirni("WatchDugme");
			D.Cekaj(0.1f);
			Assert.False(PlayerPrefs.HasKey("Otkljucano"));
			Assert.True(Aktivan("Katanci"));

			// With the other ad loaded, the same taps unlock the levels.
			AdColony.UcitajReklamu("YOUR_ADCOLONY_ZONE_ID");
			D.Dodirni("Katanci");
			Assert.True(Aktivan("WatchEkran"));
			D.Dodirni("WatchDugme");
			D.Cekaj(0.1f);
			Assert.True(PlayerPrefs.HasKey("Otkljucano"));
			Assert.False(Aktivan("Katanci"));
		}

		[Fact]
		public void DokJeReklamaPrikazanaNazadJeZatvara()
		{
			Pokreni("Matematika");
			D.Dodirni("Dugme1");
			// The message to the spawned VideoReklame copy marks the ad as shown, so back asks the
			// phone to hide it and stays in DrugiMeni.
			GameObject.Find("VideoReklame(Clone)").SendMessage("PrikazaoChartboost", "");
			D.Nazad();
			Assert.Equal(1, Ispisano("Android: SkloniChartboost(nesto)"));
			Assert.True(Aktivan("DrugiMeni"));
			// After the hidden message arrives, back leaves DrugiMeni for PrviMeni again.
			GameObject.Find("VideoReklame(Clone)").SendMessage("SklonioChartboost", "");
			D.Nazad();
			Assert.True(Aktivan("PrviMeni"));
		}

		[Fact]
		public void OcenaNaTrecemPokretanju()
		{
			for (int i = 1; i <= 3; i++)
			{
				Pokreni("Matematika");
				// Every launch uses the same folder and Pokreni clears the output first, so the
				// count covers one launch; only the third launch asks for a rating.
				Assert.Equal(i == 3 ? 1 : 0, Ispisano("Android: OceniIgricu()"));
			}
		}

		[Fact]
		public void NazadKoracaKrozEkrane()
		{
			Pokreni("Matematika");
			D.Dodirni("Dugme1");
			D.Dodirni("Katanci");
			// Back on NoInternet returns to DrugiMeni and stops the query.
			D.Nazad();
			Assert.False(Aktivan("NoInternet"));
			Assert.True(Aktivan("DrugiMeni"));
			int provera = Ispisano(Pitanje);
			D.Cekaj(2.1f);
			Assert.Equal(provera, Ispisano(Pitanje));
			D.Net(true);
			AdColony.UcitajReklamu("YOUR_ADCOLONY_ZONE_ID");
			D.Dodirni("Katanci");
			Assert.True(Aktivan("WatchEkran"));
			D.Nazad();
			Assert.False(Aktivan("WatchEkran"));
			Assert.True(Aktivan("DrugiMeni"));
			D.Nazad();
			Assert.True(Aktivan("PrviMeni"));
			// Back on PrviMeni is the last step: only then does the host report Ugasen.
			Assert.False(D.Ugasen);
			D.Nazad();
			Assert.True(D.Ugasen);
		}
	}
}
