/*
 * Runs the Obuci game through the host. It covers the menu with sound, rating request and links,
 * and the Igra scene's buttons that cycle textures on the left and right copies of each part. It
 * also covers the finish menu that saves photos and a wallpaper into the data folder, and the ad
 * call after the fifth part click. Slika gives the texture name of an object's renderer, or null
 * when it has no texture.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Igra.Tests
{
	public class ObuciTestovi : Pomoc
	{
		static GlavnaSkripta Glavna() { return O("GlavnaSkripta").GetComponent<GlavnaSkripta>(); }
		static string Slika(GameObject o) { Texture t = o.GetComponent<Renderer>().material.mainTexture; return t == null ? null : t.name; }

		[Fact]
		public void MeniZvukOcenaPlayINazad()
		{
			Pokreni("Obuci");
			// The rating request comes on the third launch only (0, 0, 1, 0), whatever the sound
			// setting, while zvuk 0 saved before a launch mutes the listener.
			Assert.Equal(0, Ispisano("Android: OceniIgricu()"));
			Assert.Equal(1f, AudioListener.volume);
			PlayerPrefs.SetInt("zvuk", 0);
			Pokreni("Obuci");
			Assert.Equal(0f, AudioListener.volume);
			Assert.Equal(0, Ispisano("Android: OceniIgricu()"));
			Pokreni("Obuci");
			Assert.Equal(1, Ispisano("Android: OceniIgricu()"));
			Pokreni("Obuci");
			Assert.Equal(0, Ispisano("Android: OceniIgricu()"));
			D.Dodirni("DugmeMore");
			D.Dodirni("MakeMe");
			Assert.Equal(new[] { 1, 1 }, new[] { Ispisano("Android: MoreApps()"), Ispisano("Android: DrugaIgrica()") });
			D.Dodirni("DugmePlay");
			Assert.Equal(1, Application.loadedLevel);
			// With zvuk at 0, level 1 shows the sound-off button, and tapping it sets the volume
			// back to 1.
			Assert.True(Aktivan("DugmeSoundoff"));
			Assert.False(Aktivan("DugmeSound"));
			D.Dodirni("DugmeSoundoff");
			Assert.Equal(1f, AudioListener.volume);
			D.Scena("Meni");
			// Back in Meni calls SmartWall on the phone and quits.
			D.Nazad();
			Assert.Equal(1, Ispisano("Android: SmartWall()"));
			Assert.True(D.Ugasen);
		}

		[Fact]
		public void OblacenjeMeniISnimanjeSlika()
		{
			// With language argument "8", the save label reads as asserted below.
			Pokreni("Obuci", "8");
			D.Scena("Igra");
			GlavnaSkripta g = Glavna();
			// Eight taps on Dugme31 step the right copy to RUKA/17, and the ninth wraps to RUKA/1
			// on the left copies 0 and 6. The left copy plays dodjiDesno and the right copy plays
			// idiDesno.
			for (int i = 10; i <= 17; i++) D.Dodirni("Dugme31");
			Assert.Equal("RUKA/17", Slika(g.DeloviDesno[0]));
			D.Dodirni("Dugme31");
			Assert.Equal("RUKA/1", Slika(g.DeloviLevo[0]));
			Assert.Equal("RUKA/1", Slika(g.DeloviLevo[6]));
			Assert.Equal("dodjiDesno", g.DeloviLevo[0].GetComponent<Animation>().pustena);
			Assert.Equal("idiDesno", g.DeloviDesno[0].GetComponent<Animation>().pustena);

			D.Dodirni("DugmeFinish");
			Assert.True(Aktivan("InterfejsMeni"));
			Assert.False(Aktivan("InterfejsLevo"));
			Assert.Equal("Sačuvaj fotografiju", Tekst("SaveImageTekst"));
			D.Dodirni("SaveImage");
			// Each save, with a 0.3 s wait, writes the next PhotoN.png: two saves give Photo0 and
			// Photo1, and the second path reaches SaveToSD once.
			D.Cekaj(0.3f);
			D.Dodirni("SaveImage");
			D.Cekaj(0.3f);
			Assert.True(File.Exists(Path.Combine(Podaci, "Photo0.png")) && File.Exists(Path.Combine(Podaci, "Photo1.png")));
			Assert.Equal(1, Ispisano("Android: SaveToSD(" + Path.Combine(Podaci, "Photo1.png") + ")"));
			D.Dodirni("Wallpaper");
			// During the wallpaper capture, orthographicSize is 20 after 0.02 s and back to 12.8
			// after another 0.3 s.
			D.Cekaj(0.02f);
			Assert.Equal(20f, Camera.main.orthographicSize);
			D.Cekaj(0.3f);
			Assert.Equal(12.8f, Camera.main.orthographicSize);
			Assert.Equal(1, Ispisano("Android: wallpaper(" + Path.Combine(Podaci, "Wallpaper0.png") + ")"));
			D.Dodirni("Close");
			Assert.True(Aktivan("InterfejsLevo"));
			D.Nazad();
			Assert.Equal(0, Application.loadedLevel);
		}

		[Fact]
		public void SviDeloviKruzeUObaSmeraIReklamaNaPetiKlik()
		{
			Pokreni("Obuci");
			D.Scena("Igra");
			GlavnaSkripta g = Glavna();
			// Left from the first picture wraps to the last, onto the right copy; right from the last wraps to 1.
			var delovi = new[] { ("1", 5, "GLAVA", 20), ("2", 4, "TORZO", 16), ("4", 1, "NOGE", 17), ("5", 2, "PLAST", 15) };
			int klikova = 0;
			foreach (var (dugme, deo, folder, broj) in delovi)
			{
				D.Dodirni("Dugme" + dugme);
				Assert.Equal(folder + "/" + broj, Slika(g.DeloviDesno[deo]));
				D.Dodirni("Dugme" + dugme + "1");
				Assert.Equal(folder + "/1", Slika(g.DeloviLevo[deo]));
				klikova += 2;
				// At two clicks per part, the fifth click falls on the third part, so the count
				// reads 0, 0, 1, 1, and a later shuffle adds no call.
				Assert.Equal(klikova >= 5 ? 1 : 0, Ispisano("Android: DrugeReklame()"));
			}
			Assert.Equal(1, Ispisano("Android: DrugeReklame()"));
			D.Dodirni("DugmeShuffle");
			Assert.Equal(1, Ispisano("Android: DrugeReklame()"));
		}
	}
}
