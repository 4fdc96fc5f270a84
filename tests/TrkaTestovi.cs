/*
 * Plays the Matematika race scene. It reads the equation from the Jednacina label and computes its
 * value, so tests can find the one answer button showing it. UTrku sets the chosen operations and
 * difficulty in PlayerPrefs, loads Fruit Match and waits past its countdown. The tests then check
 * the race to ten points, the tutorial messages, operand ranges per difficulty, and pause, restart
 * and back.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Igra.Tests
{
	public class TrkaTestovi : Pomoc
	{
		/// <summary>The equation's operands, sign and value, as the lower half shows it.</summary>
		static (int p, string znak, int r, int t) Jednacina()
		{
			// Fields are operand, sign and operand, so "7 x 3" gives p 7, r 3 and t 21; any sign
			// other than +, - and x is taken as integer division.
			string[] d = Tekst("Jednacina").Split(' ');
			int p = int.Parse(d[0]), r = int.Parse(d[2]);
			int t = d[1] == "+" ? p + r : d[1] == "-" ? p - r : d[1] == "x" ? p * r : p / r;
			return (p, d[1], r, t);
		}

		/// <summary>
		/// Finds, among the three buttons from od on, the one whose text equals the computed value;
		/// First throws if none matches.
		/// </summary>
		static int Tacno(int od) { return Enumerable.Range(od, 3).First(i => Tekst("DugmeRez" + i + "Tekst") == Jednacina().t.ToString()); }

		void UTrku(int tezina, params string[] operacije)
		{
			Pokreni("Matematika");
			// Clears all four operation keys, so only the given ones are set, before the scene
			// loads.
			foreach (string o in new[] { "sabiranje", "oduzimanje", "mnozenje", "deljenje" }) PlayerPrefs.DeleteKey(o);
			foreach (string o in operacije) PlayerPrefs.SetString(o, "1");
			PlayerPrefs.SetInt("tezina", tezina);
			D.Scena("Fruit Match");
			// The 4.8-second wait covers the countdown; before it, the answer buttons are hidden.
			D.Cekaj(4.8f);
		}

		[Fact]
		public void TrkaDoDesetTacnihOdgovora()
		{
			Pokreni("Matematika");
			D.Dodirni("Dugme1");
			D.Dodirni("DugmeOduzimanjeCheck");
			D.Dodirni("DugmePlay");
			// Skipping the tutorial loads level 1.
			D.Dodirni("DugmeSkip");
			Assert.Equal(1, Application.loadedLevel);
			Assert.False(Aktivan("DugmeRez1"));
			D.Cekaj(4.8f);
			Assert.Equal("0", Tekst("TekstBrojDole"));
			// Both halves show the same equation, and buttons 4 to 6 also hold exactly one right
			// answer.
			Assert.Equal(Tekst("Jednacina"), Tekst("Jednacina2"));
			Assert.Contains(Jednacina().znak, new[] { "+", "-" });
			Assert.Equal(1, Enumerable.Range(4, 3).Count(i => Tekst("DugmeRez" + i + "Tekst") == Jednacina().t.ToString()));

			// A wrong tap at 0 leaves the score at 0. After a right answer and a 0.6 s wait, a
			// wrong tap takes it from 1 back to 0.
			int pogresan = Enumerable.Range(1, 3).First(i => i != Tacno(1));
			D.Dodirni("DugmeRez" + pogresan);
			Assert.Equal("0", Tekst("ScoreDole"));
			D.Dodirni("DugmeRez" + Tacno(1));
			Assert.Equal("1", Tekst("ScoreDole"));
			D.Cekaj(0.6f);
			D.Dodirni("DugmeRez" + Enumerable.Range(1, 3).First(i => i != Tacno(1)));
			Assert.Equal("0", Tekst("ScoreDole"));
			// Ten right answers, 0.6 s apart, end the race 10 to 0; the ad call and ZadnjiDole
			// come only after a further 4.1 seconds.
			for (int i = 0; i < 10; i++)
			{
				D.Dodirni("DugmeRez" + Tacno(1));
				D.Cekaj(0.6f);
			}
			Assert.Equal("10", Tekst("ScoreDole"));
			Assert.Equal("0", Tekst("ScoreGore"));
			Assert.Equal(0, Ispisano("Android: DrugeReklame()"));
			D.Cekaj(4.1f);
			Assert.Equal(1, Ispisano("Android: DrugeReklame()"));
			Assert.True(Aktivan("ZadnjiDole"));
			D.Dodirni("DugmeMenuKraj");
			Assert.Equal(0, Application.loadedLevel);
		}

		[Fact]
		public void TutorialPorukeBodIKrajUScenuKojaScena()
		{
			Pokreni("Matematika");
			// The tutorial on level 2 moves through its messages on taps on PozadinaUspravna,
			// DugmeRez2 scores a point, and the tap after the last message loads level 0.
			D.Dodirni("Tutorial");
			Assert.Equal(2, Application.loadedLevel);
			D.Cekaj(0.6f);
			Assert.Equal("Skip", Tekst("SkipTekst"));
			Assert.Equal("Tap the right answer\nbefore your friend\ndoes", Tekst("TekstPoruke"));
			D.Dodirni("PozadinaUspravna");
			Assert.Equal("0", Tekst("BrojPoena"));
			D.Dodirni("DugmeRez2");
			Assert.Equal("1", Tekst("BrojPoena"));
			Assert.Equal("Well done! Every\nright answer is\na point", Tekst("TekstPoruke"));
			D.Dodirni("PozadinaUspravna");
			Assert.Equal("A wrong answer takes\na point away", Tekst("TekstPoruke"));
			D.Dodirni("PozadinaUspravna");
			D.Dodirni("PozadinaUspravna");
			Assert.Equal("Tap anywhere to start\nthe race", Tekst("TekstPoruke"));
			Assert.Equal(2, Application.loadedLevel);
			D.Dodirni("PozadinaUspravna");
			Assert.Equal(0, Application.loadedLevel);
		}

		[Fact]
		public void OperandiPoTeziniIPogresniOdgovori()
		{
			// Index 0 is unused, then difficulties 1 to 4: opseg bounds sum and difference
			// operands, puta bounds both factors, kolicnik bounds the quotient.
			int[][] opseg = { null, new[] { 0, 10 }, new[] { 10, 50 }, new[] { 10, 100 }, new[] { 10, 1000 } };
			int[][] puta = { null, new[] { 0, 9 }, new[] { 0, 7 }, new[] { 3, 9 }, new[] { 3, 19 } };
			int[][] kolicnik = { null, new[] { 1, 3 }, new[] { 1, 5 }, new[] { 3, 9 }, new[] { 10, 29 } };
			foreach (string op in new[] { "sabiranje", "oduzimanje", "mnozenje", "deljenje" })
				for (int tezina = 1; tezina <= 4; tezina++)
				{
					UTrku(tezina, op);
					for (int i = 0; i < 8; i++)
					{
						var j = Jednacina();
						string[] odgovori = Enumerable.Range(1, 3).Select(k => Tekst("DugmeRez" + k + "Tekst")).ToArray();
						Assert.Equal(1, odgovori.Count(o => o == j.t.ToString()));
						int[] g = opseg[tezina];
						// The second summand may not exceed g[1] - p, but never drops below g[0]:
						// at difficulty 2 with p = 45, r must be exactly 10.
						if (op == "sabiranje") Assert.True(j.znak == "+" && j.p >= g[0] && j.p <= g[1] && j.r >= g[0] && j.r <= Math.Max(g[0], g[1] - j.p), Tekst("Jednacina"));
						// For differences only r from g[0] up, p up to g[1] and a result of at
						// least zero are checked.
						if (op == "oduzimanje") Assert.True(j.znak == "-" && j.r >= g[0] && j.p <= g[1] && j.t >= 0, Tekst("Jednacina"));
						if (op == "mnozenje") Assert.True(j.znak == "x" && j.p >= puta[tezina][0] && j.p <= puta[tezina][1] && j.r >= puta[tezina][0] && j.r <= puta[tezina][1], Tekst("Jednacina"));
						// Division must use the escaped sign and divide evenly.
						if (op == "deljenje") Assert.True(j.znak == "\u00F7" && j.p % j.r == 0 && j.t >= kolicnik[tezina][0] && j.t <= kolicnik[tezina][1], Tekst("Jednacina"));
						// Each right answer brings a new equation; eight are checked per setting,
						// with a relaunch for each of the 16 settings.
						D.Dodirni("DugmeRez" + Tacno(1));
						D.Cekaj(0.6f);
					}
				}
		}

		[Fact]
		public void PauzaNastavakRestartINazadPreOdbrojavanja()
		{
			UTrku(1, "sabiranje");
			D.Dodirni("Pauza");
			Assert.True(Aktivan("PauzaDole") && Aktivan("PauzaGore"));
			Assert.False(Aktivan("Pauza"));
			string jednacina = Tekst("Jednacina");
			// While paused, taps on both halves' answer buttons are refused and the equation
			// stays.
			Assert.False(D.Dodirni("DugmeRez" + Tacno(1)));
			Assert.False(D.Dodirni("DugmeRez4"));
			Assert.Equal(jednacina, Tekst("Jednacina"));
			D.Dodirni("DugmeContinueGore");
			Assert.False(Aktivan("PauzaDole"));
			// Back toggles the pause: the first opens it and the second closes it.
			D.Nazad();
			Assert.True(Aktivan("PauzaDole"));
			D.Nazad();
			Assert.False(Aktivan("PauzaDole"));
			D.Dodirni("DugmeRez" + Tacno(1));
			Assert.Equal("1", Tekst("ScoreDole"));
			D.Dodirni("Pauza");
			D.Dodirni("DugmeRestart");
			// Restart reloads level 1 with the score at 0 and the countdown showing, and back at
			// that point leaves to level 0.
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal("0", Tekst("ScoreDole"));
			Assert.True(Aktivan("OdbrojavanjeCelo"));
			D.Nazad();
			Assert.Equal(0, Application.loadedLevel);
		}
	}
}
