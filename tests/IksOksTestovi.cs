/*
 * Plays the IksOks scene by tapping cells Polje0 to Polje8. It reads the board from the Stanje
 * array of the Manager on Single, where -1 is empty, 0 is X and 1 is O. OdigrajPartiju keeps
 * choosing X's move with PotezX until Poruka shows, so tests can play whole games against the bot.
 * They then check the score labels, the Linija objects, the Obelezi marker, the counts saved in
 * PlayerPrefs and the ad call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Igra.Tests
{
	public class IksOksTestovi : Pomoc
	{
		/// <summary>
		/// The eight three-in-a-row lines: three rows, three columns and two diagonals; the first
		/// entry, 0-1-2, is the one Linija0 marks in the two-player test.
		/// </summary>
		static readonly int[][] linije = { new[] { 0, 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 8 }, new[] { 0, 3, 6 }, new[] { 1, 4, 7 }, new[] { 2, 5, 8 }, new[] { 0, 4, 8 }, new[] { 2, 4, 6 } };

		static int[] Tabla() { return O("Single").GetComponent<Manager>().Stanje; }

		/// <summary>X's move: win, block, centre, corner, then any cell.</summary>
		static int PotezX(int[] s)
		{
			foreach (int znak in new[] { 0, 1 })
				foreach (int[] l in linije)
					if (l.Count(i => s[i] == znak) == 2 && l.Any(i => s[i] == -1)) return l.First(i => s[i] == -1);
			// Without a win or block, the order is centre, then corners, then edges; -1 is
			// returned only if no cell is empty.
			foreach (int i in new[] { 4, 0, 2, 6, 8, 1, 3, 5, 7 }) if (s[i] == -1) return i;
			return -1;
		}

		/// <summary>Plays X by taps until the result message shows; returns its text.</summary>
		string OdigrajPartiju()
		{
			// Each loop reads the board again after the previous tap, and Assert.True fails the
			// test if Dodirni reports the tap on the chosen cell as not taken.
			while (!Aktivan("Poruka"))
			{
				int p = PotezX(Tabla());
				Assert.True(D.Dodirni("Polje" + p));
			}
			return Tekst("PorukaText").Trim();
		}

		[Fact]
		public void PartijaProtivBotaCuvaRezultatePosleRestarta()
		{
			Pokreni("IksOks");
			D.Dodirni("Expert");
			string poruka = OdigrajPartiju();
			int x = int.Parse(Tekst("RezultatX")), o = int.Parse(Tekst("RezultatO")), n = int.Parse(Tekst("RezultatNereseno"));
			// One game on a fresh data folder must raise exactly one of the three counters.
			Assert.Equal(1, x + o + n);
			Assert.Equal(n == 1 ? "Draw" : "wins!", poruka);
			// Some Linija0 to Linija7 is active exactly when the game was not a draw.
			Assert.Equal(n == 0, Enumerable.Range(0, 8).Any(i => Aktivan("Linija" + i)));
			D.Cekaj(2.1f);
			Assert.False(Aktivan("Poruka"));
			// Once the message has gone after 2.1 seconds, no cell may still hold 0.
			Assert.All(Tabla(), c => Assert.True(c != 0));

			Pokreni("IksOks");
			// A relaunch on the same data folder must show the same three counts, so they are
			// persisted.
			Assert.Equal(new[] { x, o, n }.Select(v => v.ToString()), new[] { Tekst("RezultatX"), Tekst("RezultatO"), Tekst("RezultatNereseno") });
		}

		[Fact]
		public void DvaIgracaNaizmenicnoDoPobedeSaMultiKljucevima()
		{
			// Seed 2 instead of the default 7 is what gives the X opening asserted below.
			Pokreni("IksOks", null, 2);
			D.Dodirni("2PL");
			D.Cekaj(0.1f);
			Assert.True(Aktivan("Multi"));
			Assert.False(Aktivan("Single"));
			Manager2P m = O("Multi").GetComponent<Manager2P>();
			// The turn marker shows who opens: X on seed 2.
			Assert.Equal("Iks", O("TurnZnak").GetComponent<Renderer>().material.name);
			int[] potezi = { 0, 3, 1, 4, 2 };
			for (int i = 0; i < potezi.Length; i++)
			{
				D.Dodirni("Polje" + potezi[i]);
				Assert.Equal(i % 2, m.Stanje[potezi[i]]);
				if (i < 4) Assert.Equal(i % 2 == 0 ? "Oks" : "Iks", O("TurnZnak").GetComponent<Renderer>().material.name);
			}
			Assert.True(Aktivan("Linija0"));
			// A tap on an empty cell during the message neither marks it nor counts the win again.
			D.Dodirni("Polje8");
			Assert.Equal(-1, m.Stanje[8]);
			D.Cekaj(2.1f);
			// The win is counted once and saved under brojPobedaXMulti, and the label shows it.
			Assert.Equal(1, PlayerPrefs.GetInt("brojPobedaXMulti"));
			Assert.Equal("1", Tekst("RezultatXMulti"));
			D.Dodirni("1PL");
			Assert.True(Aktivan("Single"));
			Assert.False(Aktivan("Multi"));
			Assert.True(Aktivan("Easy"));
		}

		void PostaviTablu(params int[] stanje)
		{
			int[] s = Tabla();
			// Copies the nine values into the array Tabla returns; the test below expects the bot
			// to play from this board on the next tap.
			for (int i = 0; i < 9; i++) s[i] = stanje[i];
		}

		[Fact]
		public void BotNaExpertuPrvoPobedjujePaBrani()
		{
			Pokreni("IksOks");
			D.Dodirni("Expert");
			D.Cekaj(0.1f);
			// X threatens 0-1-2 after the tap on 6, O holds 3 and 4: O takes 5 and wins.
			PostaviTablu(0, 0, -1, 1, 1, -1, -1, -1, -1);
			D.Dodirni("Polje6");
			Assert.Equal(1, Tabla()[5]);
			Assert.Equal(-1, Tabla()[2]);
			Assert.Equal("1", Tekst("RezultatO"));

			D.Cekaj(2.1f);
			// X at 0 and then 1, O only at 4: O blocks at 2.
			PostaviTablu(0, -1, -1, -1, 1, -1, -1, -1, -1);
			D.Dodirni("Polje1");
			Assert.Equal(1, Tabla()[2]);
		}

		[Fact]
		public void PunaTablaBezLinijeJeNereseno()
		{
			Pokreni("IksOks");
			D.Dodirni("Expert");
			// Up to ten games are played until one is a draw, and the checks inside run for that
			// game only. The final assert fails if no draw came, or if more than one was counted.
			for (int i = 0; i < 10 && Tekst("RezultatNereseno") == "0"; i++)
			{
				string poruka = OdigrajPartiju();
				if (Tekst("RezultatNereseno") == "1")
				{
					Assert.Equal("Draw", poruka);
					Assert.DoesNotContain(Tabla(), c => c == -1);
					Assert.DoesNotContain(Enumerable.Range(0, 8), l => Aktivan("Linija" + l));
				}
				D.Cekaj(2.1f);
			}
			Assert.Equal(1, PlayerPrefs.GetInt("brojNereseno"));
		}

		[Fact]
		public void PetPobedaPodizeNivoISvakaTrecaPartijaZoveReklame()
		{
			Pokreni("IksOks");
			int partija = 0;
			while (Tekst("RezultatX") != "5" && partija < 60)
			{
				OdigrajPartiju();
				partija++;
				D.Cekaj(2.1f);
				// The ad call is counted by integer division: none after games 1 and 2, one after
				// games 3 to 5, two after game 6.
				Assert.Equal(partija / 3, Ispisano("Android: reklame2()"));
			}
			Assert.Equal("5", Tekst("RezultatX"));
			// After five wins, the Obelezi marker must sit at the x of the Medium button.
			Assert.Equal(O("Medium").transform.position.x, O("Obelezi").transform.position.x);
		}

		[Fact]
		public void ReklameNeDolazeKadJeOtkljucano()
		{
			Pokreni("IksOks");
			// Setting unlocked after launch, before any game, must keep the ad call away for all
			// three games.
			PlayerPrefs.SetString("unlocked", "1");
			for (int i = 0; i < 3; i++) { OdigrajPartiju(); D.Cekaj(2.1f); }
			Assert.Equal(0, Ispisano("Android: reklame2()"));
		}
	}
}
