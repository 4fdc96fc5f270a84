/*
 * Checks the IksOks theme menu. Picking Tema2 swaps the ThemeScript material textures and line
 * scales, and closes the menu. Locked themes change nothing until Telefon answers a purchase or
 * unlocked is already saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Igra.Tests
{
	public class TemeTestovi : Pomoc
	{
		static ThemeScript Teme() { return O("TemeMeni").GetComponent<ThemeScript>(); }

		[Fact]
		public void TemaDvaMenjaTeksturePaZakljucaneCekajuKupovinu()
		{
			Pokreni("IksOks");
			// Tema2 can't be tapped until Teme opens the menu.
			Assert.False(D.Dodirni("Tema2"));
			Assert.True(D.Dodirni("Teme"));
			Assert.True(D.Dodirni("Tema2"));
			ThemeScript t = Teme();
			Assert.Equal(new[] { "Tema2/Iks", "Tema2/Oks", "Tema2/linija", "Tema2/pozadina", "Tema2/selected" },
				new[] { t.Iks, t.Oks, t.Linija, t.Pozadina, t.Selektor }.Select(m => m.mainTexture.name));
			// The first six line transforms and the rest get different scales.
			Assert.All(t.Linije.Take(6), l => Assert.Equal(new Vector3(13, 0.5f, 1), l.localScale));
			Assert.All(t.Linije.Skip(6), l => Assert.Equal(new Vector3(16, 0.8f, 1), l.localScale));
			Assert.False(Aktivan("TemeMeni"));

			D.Dodirni("Teme");
			D.Dodirni("Tema3");
			Assert.Equal("Tema2/Iks", t.Iks.mainTexture.name);
			Assert.True(Aktivan("TemeMeni"));
			D.Dodirni("UnlockAll");
			Assert.Equal(1, Ispisano("Android: KlikNaKupi()"));
			Assert.False(PlayerPrefs.HasKey("unlocked"));
			Assert.True(Aktivan("Katanci"));
			D.Dodirni("Tema3");
			Assert.Equal("Tema2/Iks", t.Iks.mainTexture.name);

			// The purchase answer takes effect within 0.04 s: unlocked is saved, and the locks and
			// DugmeUnlock hide.
			Telefon.OdgovoriKupljeno();
			D.Cekaj(0.04f);
			Assert.True(PlayerPrefs.HasKey("unlocked"));
			Assert.False(Aktivan("Katanci"));
			Assert.False(Aktivan("DugmeUnlock"));
			D.Dodirni("Tema3");
			Assert.Equal("Tema3/Iks", t.Iks.mainTexture.name);
			Assert.Equal(new Vector3(11.2f, 1.5f, 1), t.Linije[0].localScale);
		}

		[Fact]
		public void RestartSaSacuvanimUnlockedPocinjeOtkljucan()
		{
			Pokreni("IksOks");
			PlayerPrefs.SetString("unlocked", "1");
			Pokreni("IksOks");
			D.Dodirni("Teme");
			Assert.False(Aktivan("Katanci"));
			D.Dodirni("Tema5");
			Assert.Equal("Tema5/Oks", Teme().Oks.mainTexture.name);
			Assert.False(Aktivan("TemeMeni"));
		}
	}
}
