/*
 * Drives the Vocke game through the host to check its start screens and Arabic text shaping. It
 * covers the no-internet screen that repeats its phone query every two seconds until the network
 * appears, and the screen reached when an ad is already loaded. It also checks ArabicFixer, both
 * on a scene's labels and called directly on strings.
 */
using ArabicSupport;
using UnityEngine;
using Xunit;

namespace Igra.Tests
{
	public class EkraniTestovi : Pomoc
	{
		[Fact]
		public void BezNetaPitaSvakeDveSekundePaEkranPet()
		{
			Pokreni("Vocke");
			Assert.True(Aktivan("NoInternet"));
			int pitao = Ispisano(Pitanje);
			// Just over two seconds must add exactly one more query line to the output.
			D.Cekaj(2.1f);
			Assert.Equal(pitao + 1, Ispisano(Pitanje));
			D.Dodirni("InternetSettingsDugme");
			Assert.Equal(1, Ispisano("Android: OtvoriNetSettings(nesto)"));
			D.Net(true);
			D.Cekaj(2.1f);
			Assert.True(Aktivan("Ekran5"));
			Assert.False(Aktivan("NoInternet"));
			pitao = Ispisano(Pitanje);
			// Once Ekran5 shows, four more seconds add no query, so the polling has stopped.
			D.Cekaj(4f);
			Assert.Equal(pitao, Ispisano(Pitanje));
		}

		[Fact]
		public void SaReklamomEkranTriADugmeOkEkranNula()
		{
			Pokreni("Vocke");
			D.Net(true);
			// With an ad loaded before the 2.1-second wait, the start goes to Ekran3 rather than
			// Ekran5.
			AdColony.UcitajReklamu("YOUR_ADCOLONY_ZONE_ID");
			D.Cekaj(2.1f);
			Assert.True(Aktivan("Ekran3"));
			Assert.False(Aktivan("Ekran5"));

			// After a relaunch, a tap on OkInternetDugme must leave NoInternet hidden and Ekran0
			// shown.
			Pokreni("Vocke");
			D.Dodirni("OkInternetDugme");
			Assert.True(Aktivan("Ekran0"));
			Assert.False(Aktivan("NoInternet"));
		}

		[Fact]
		public void ArapskiTekstoviPoZastavicama()
		{
			Pokreni("Vocke");
			D.Scena("Arapski");
			Assert.Equal("\u0661\u0662 \uFEE1\uFEFC\uFEB3\u064E", O("ArapskiGUI").GetComponent<GUIText>().text);
			Assert.Equal("12 \uFEE1\uFEFC\uFEB3", Tekst("Arapski3D"));
			Assert.EndsWith("correctly as:\n3 \uFEE1\uFEFC\uFEB3", O("ArapskiPrimer").GetComponent<GUIText>().text);
		}

		[Theory]
		[InlineData("\u0628", "\uFE8F")]                                  // isolated
		[InlineData("\u0628\u064A\u062A", "\uFE96\uFEF4\uFE91")]          // initial, medial, final
		[InlineData("\u0628\u062F\u0628", "\uFE8F\uFEAA\uFE91")]          // dal joins only the letter before it
		[InlineData("\u0644\u0627", "\uFEFB")]                            // lam-alef alone
		[InlineData("\u0628\u0644\u0623", "\uFEF8\uFE91")]                // lam-alef with hamza, joined to the letter before
		[InlineData("\u0628\u064A\u062A abc 12", "abc 12 \uFE96\uFEF4\uFE91")]
		[InlineData("\u0628\n\u0628\u0628", "\uFE8F\n\uFE90\uFE91")]
		public void ArabicFixerOblicIRedosled(string ulaz, string izlaz)
		{
			Assert.Equal(izlaz, ArabicFixer.Fix(ulaz));
		}

		[Fact]
		public void ArabicFixerTashkeelICifre()
		{
			Assert.Equal("\uFE8F\u064E", ArabicFixer.Fix("\u0628\u064E"));
			// With the extra arguments false and true, the mark after the letter is dropped, and
			// 19 becomes other digit code points placed before the letter; the one-argument call
			// above keeps the mark.
			Assert.Equal("\u0661\u0669 \uFE8F", ArabicFixer.Fix("\u0628\u064E 19", false, true));
			Assert.Equal("\uFE90\uFE91\u0651", ArabicFixer.Fix("\u0628\u0651\u0628"));
		}
	}
}
