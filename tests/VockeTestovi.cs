/*
 * Drives the Vocke game through its scenes and checks the results: a seeded four-player round,
 * piece counts tied to the total score, pause and restart, two fingers at once, mesh UVs, practice
 * mode and the tutorial. Every test starts the game with Pokreni and then opens a scene through
 * D.Scena. Round tests go through URundu, then read pieces with Vidljivi and scores with Tekst or
 * Zbir. Touches are made by name with D.Dodirni, or as raw fingers with Input.Prsti, which is
 * followed by one Motor.Kadar before anything is checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

namespace Igra.Tests
{
	public class VockeTestovi : Pomoc
	{
		static ManagerFruit4Player Menadzer() { return O("Manager").GetComponent<ManagerFruit4Player>(); }

		static GameObject[] Vidljivi()
		{
			// Only pieces that are active in the hierarchy and have an enabled Renderer count as
			// shown, so every piece must carry a Renderer.
			return Menadzer().SviDelovi.Where(d => d.activeInHierarchy && d.GetComponent<Renderer>().enabled).ToArray();
		}

		static XmlNodeList Xml(string jezik)
		{
			XmlDocument xml = new XmlDocument();
			xml.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "Vocke", "Lokalizacija", jezik + ".xml"));
			// Callers index the returned nodes by position, so the tutorial test depends on the
			// order of the nodes in the file.
			return xml.FirstChild.ChildNodes;
		}

		/// <summary>
		/// Each position is treated as a centre and each localScale as a full size, and the pieces
		/// must overlap on both axes. For example, centres 1 apart with widths 1.5 and 0.5 give 1
		/// &lt; 1, which is false, so edges that only touch do not count.
		/// </summary>
		static bool Preklapaju(GameObject a, GameObject b)
		{
			Vector3 p = a.transform.position, q = b.transform.position, s = a.transform.localScale, t = b.transform.localScale;
			return Math.Abs(p.x - q.x) < (s.x + t.x) / 2 && Math.Abs(p.y - q.y) < (s.y + t.y) / 2;
		}

		/// <summary>
		/// The seed fixes the layout, and the 5-second wait comes before any touch.
		/// </summary>
		void URundu(int seme = 7)
		{
			Pokreni("Vocke", null, seme);
			D.Scena("Fruit Match");
			D.Cekaj(5f);
		}

		[Fact]
		public void CetiriIgracaRundaPogodakPromasajIDesetZaPobedu()
		{
			// On this seed the first lower decoy lies on the left half.
			URundu(1);
			GameObject[] vidljivi = Vidljivi();
			Assert.Equal(8, vidljivi.Length);
			// This checks every ordered pair, so no two of the eight shown pieces may overlap.
			Assert.DoesNotContain(vidljivi, a => vidljivi.Any(b => a != b && Preklapaju(a, b)));
			Assert.Equal("You win!", Tekst("Natpis6"));
			Assert.Equal(-7.68f, O("IvicaLevo").transform.position.x, 2);
			Assert.Equal(7.68f, O("IvicaDesno").transform.position.x, 2);

			// Dodirni reports whether the touch landed: it is true here and false while paused.
			Assert.True(D.Dodirni("PraviDole"));
			Assert.Equal("1", Tekst("ScoreDole"));
			// A touch right after a hit leaves the upper score at 0, and the 1.5-second wait comes
			// before the next piece.
			D.Dodirni("PraviGore");
			Assert.Equal("0", Tekst("ScoreGore"));
			D.Cekaj(1.5f);

			// An upper decoy costs nothing below 0; from 10 pieces on, a lower decoy on the left costs the lower-left player a point.
			D.Dodirni(Vidljivi().First(d => d.name.Contains("LazniGore")).name);
			Assert.Equal(new[] { "1", "0", "0", "0" }, new[] { Tekst("ScoreDole"), Tekst("ScoreGore"), Tekst("ScoreDoleDesno"), Tekst("ScoreGoreDesno") });
			// Two more lower hits bring the lower score from 1 to 3, and the total of 3 already
			// means 10 pieces, so the decoy then drops the score to 2.
			D.Dodirni("PraviDole");
			D.Cekaj(1.5f);
			D.Dodirni("PraviDole");
			D.Cekaj(1.5f);
			GameObject lazni = Vidljivi().First(d => d.name.Contains("LazniDole"));
			Assert.True(lazni.transform.position.x < 0);
			D.Dodirni(lazni.name);
			Assert.Equal("2", Tekst("ScoreDole"));
			Assert.Equal("0", Tekst("ScoreDoleDesno"));

			// Ten upper-right hits reach the winning score of 10.
			for (int i = 0; i < 10; i++)
			{
				Assert.True(D.Dodirni("PraviGoreDesno"));
				D.Cekaj(1.5f);
			}
			Assert.Equal("10", Tekst("ScoreGoreDesno"));
			// After 4.1 seconds the end screen is shown, the pieces are hidden and one call is
			// logged.
			D.Cekaj(4.1f);
			Assert.True(Aktivan("ZadnjiDole"));
			Assert.False(Aktivan("Delovi"));
			Assert.Equal(1, Ispisano("Android: DrugeReklame()"));
			D.Dodirni("DugmeMenuKraj");
			Assert.Equal(0, Application.loadedLevel);
		}

		[Fact]
		public void BrojDelovaPoZbiruISlikeSeNePonavljaju()
		{
			URundu();
			// The array is indexed by the total score: totals 0–2 show 8 pieces, 3–5 show 10 and
			// 6–9 show 14. Nine hits from three players end at a total of 9.
			int[] ocekivano = { 8, 8, 8, 10, 10, 10, 14, 14, 14, 14 };
			foreach (string igrac in new[] { "PraviDole", "PraviGore", "PraviDoleDesno" })
				for (int i = 0; i < 3; i++)
				{
					Assert.Equal(ocekivano[Zbir()], Vidljivi().Length);
					// Eleven distinct textures must be in use at every step.
					Assert.Equal(11, Menadzer().Materiali.Select(m => m.mainTexture.name).Distinct().Count());
					D.Dodirni(igrac);
					D.Cekaj(1.5f);
				}
			Assert.Equal(9, Zbir());
			Assert.Equal(14, Vidljivi().Length);
		}

		static int Zbir()
		{
			// int.Parse throws if any score label is not a number.
			return new[] { "ScoreDole", "ScoreGore", "ScoreDoleDesno", "ScoreGoreDesno" }.Sum(s => int.Parse(Tekst(s)));
		}

		[Fact]
		public void PauzaNastavakIRestart()
		{
			URundu();
			D.Dodirni("Pauza");
			Assert.True(Aktivan("PauzaDole"));
			Assert.False(D.Dodirni("PraviDole"));
			// Game time stands still while paused.
			float vreme = Time.time;
			D.Cekaj(1f);
			// Exact equality holds because Time.time does not advance while paused.
			Assert.Equal(vreme, Time.time);
			D.Dodirni("DugmeContinue");
			Assert.False(Aktivan("PauzaDole"));
			D.Dodirni("PraviDole");
			// Going back during play opens the pause menu again and sets timeScale to 0.
			D.Nazad();
			Assert.True(Aktivan("PauzaDole"));
			Assert.Equal(0f, Time.timeScale);
			D.Dodirni("DugmeContinue");
			Assert.Equal(1f, Time.timeScale);
			Assert.True(D.Dodirni("Pauza"));
			D.Dodirni("DugmeRestart");
			Assert.Equal("0", Tekst("ScoreDole"));
			Assert.True(Aktivan("OdbrojavanjeCelo"));
		}

		/// <summary>
		/// The world position is turned into a screen point through the main camera.
		/// </summary>
		static Touch Prst(TouchPhase faza, Vector3 gde) { return Input.Prst(faza, Camera.main.WorldToScreenPoint(gde)); }

		[Fact]
		public void IstovremeniPrstiSvakiZaSvojUgao()
		{
			URundu(1);
			// A finger rests on the left half while a second one plays: its press scores, its release is judged where it lifts.
			Touch odmara = Prst(TouchPhase.Stationary, new Vector3(-7, 0, 0));
			Input.Prsti(odmara, Prst(TouchPhase.Began, O("PraviGoreDesno").transform.position));
			Motor.Kadar();
			Assert.Equal("1", Tekst("ScoreGoreDesno"));
			D.Cekaj(1.5f);
			// The decoy is picked on the right half, away from the finger resting at x = -7.
			Vector3 lazni = Vidljivi().First(d => d.name.Contains("LazniGore") && d.transform.position.x > 0).transform.position;
			Input.Prsti(odmara, Prst(TouchPhase.Began, lazni));
			Motor.Kadar();
			// The press and the release on the decoy together take the score from 1 to 0.
			Input.Prsti(odmara, Prst(TouchPhase.Ended, lazni));
			Motor.Kadar();
			Assert.Equal("0", Tekst("ScoreGoreDesno"));
		}

		[Fact]
		public void AtlasPostavljaUvIUklanjaSe()
		{
			URundu();
			// The UVs span 0.25–0.375 in u and 0.25–0.5 in v: one eighth of the texture's width
			// and one quarter of its height.
			Assert.Equal(new[] { "(0.25, 0.25)", "(0.375, 0.25)", "(0.25, 0.5)", "(0.375, 0.5)" },
				O("Plocica").GetComponent<MeshFilter>().mesh.uv.Select(u => u.ToString()));
			Assert.Null(O("Plocica").GetComponent<Atlas>());
		}

		[Fact]
		public void VezbaDesetPogodakaVracaUMeni()
		{
			Pokreni("Vocke");
			D.Scena("Practice");
			for (int i = 0; i < 10; i++)
			{
				D.Cekaj(0.3f);
				// This asserts that level 3 stays loaded during practice.
				Assert.Equal(1, Application.loadedLevel == 3 ? 1 : 0);
				// The decoys' pictures share the right picture's row or its column, never both.
				string[] prava = O("Practice").GetComponent<PracticeSkripta>().Materiali.Select(m => m.mainTexture.name).ToArray();
				// Texture names split on '/' into two parts. The first decoy shares the second
				// part, and the second decoy shares the first part.
				string[] rk = prava[0].Split('/');
				Assert.True(prava[1].Split('/')[1] == rk[1] && prava[1].Split('/')[0] != rk[0]);
				Assert.True(prava[2].Split('/')[0] == rk[0] && prava[2].Split('/')[1] != rk[1]);
				Assert.True(D.Dodirni(i % 2 == 0 ? "PraviDole" : "PraviDole2"));
			}
			// After ten hits, and also after going back, level 0 is loaded.
			Assert.Equal(0, Application.loadedLevel);

			D.Scena("Practice");
			D.Nazad();
			Assert.Equal(0, Application.loadedLevel);
		}

		[Fact]
		public void TutorialSaSlikamaPorukeIBod()
		{
			Pokreni("Vocke", "local_ar");
			// Vocke's own file: steps 0-3 show nodes 0-3, steps 4 and 5 nodes 5 and 4; reversed, then wrapped at spaces.
			XmlNodeList cvorovi = Xml("local_ar");
			// Each node's characters are reversed, and node 16 holds the skip text.
			Func<int, string> obrnuto = n => new string(cvorovi[n].InnerText.Reverse().ToArray());
			D.Scena("Tutorial");
			D.Cekaj(0.6f);
			Assert.Equal(obrnuto(0), Tekst("TekstPoruke").Replace('\n', ' '));
			Assert.Equal(obrnuto(16), Tekst("SkipTekst"));
			D.Dodirni("Element1");
			Assert.Equal("0", Tekst("BrojPoena"));
			// The point is only counted after the 3-second wait, not on the touch itself.
			D.Cekaj(3f);
			Assert.Equal("1", Tekst("BrojPoena"));
			Assert.Equal(obrnuto(1), Tekst("TekstPoruke").Replace('\n', ' '));
			Assert.False(Aktivan("SviElementi"));
			// Each tap on the background stays in level 2 and moves on to the next node, in the
			// order 2, 3, 5, 4.
			foreach (int n in new[] { 2, 3, 5, 4 })
			{
				D.Dodirni("PozadinaUspravna");
				Assert.Equal(2, Application.loadedLevel);
				Assert.Equal(obrnuto(n), Tekst("TekstPoruke").Replace('\n', ' '));
			}
			D.Dodirni("PozadinaUspravna");
			// The last tap loads the level held in PrviSkripta.KojaScena.
			Assert.Equal(PrviSkripta.KojaScena, Application.loadedLevel);
		}
	}
}
