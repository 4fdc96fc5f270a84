// The start's IksOks scene "Igra": the board, the one- and two-player objects and their bars.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Igra.Gradnja;

namespace Igra
{
	/// <summary>
	/// Builds the one scene of IksOks. Domacin files Scene under "IksOks", so the constructor's
	/// load of scene 0 runs Igra below.
	/// </summary>
	static class IksOks
	{
		public static readonly List<KeyValuePair<string, Action>> Scene = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("Igra", Igra),
		};

		static void Igra()
		{
			Pozadina("Pozadina");
			Material iks = M("Iks"), oks = M("Oks"), prazno = M("PraznoPolje");
			// Nine 4 x 4 touchable cells in row-major order, 4.5 apart. i % 3 picks the column and
			// i / 3 the row, so Polje0 is at (-4.5, 3), Polje4 at (0, -1.5) and Polje8 at (4.5,
			// -6).
			GameObject[] polja = Enumerable.Range(0, 9).Select(i => O("Polje" + i, null, (i % 3 - 1) * 4.5f, 3 - (i / 3) * 4.5f, 0, true, 4, 4)).ToArray();
			// Strike lines: three rows, three columns (turned on their side), the two diagonals.
			GameObject[] linije = Enumerable.Range(0, 8).Select(i => O("Linija" + i, null, i >= 3 && i < 6 ? (i - 4) * 4.5f : 0, i < 3 ? 3 - i * 4.5f : -1.5f, -1, false, 13, 0.6f, false)).ToArray();
			for (int i = 3; i < 8; i++) linije[i].transform.rotation = Quaternion.Euler(0, 0, i == 6 ? -45 : i == 7 ? 45 : 90);
			// The message panel starts inactive, and the texture and text built under it stay
			// hidden with it.
			GameObject poruka = O("Poruka", null, 0, 0, -3, false, 1, 1, false);
			GameObject tekstura = O("TeksturaPoruka", poruka, -3, 0, -3);
			TextMesh porukaText = T("PorukaText", poruka, 0, 0);

			GameObject gornjiSingle = O("GornjiSingle", null, 0, 10);
			// Only the one-player bar starts active. So at launch the difficulty buttons and 2PL
			// can be touched, while 1PL and TurnZnak under GornjiMulti cannot.
			GameObject gornjiMulti = O("GornjiMulti", null, 0, 10, 0, false, 1, 1, false);
			GameObject[] tezine = { D("Easy", gornjiSingle, -5, 9, 2.4f), D("Medium", gornjiSingle, -2, 9, 3.2f), D("Hard", gornjiSingle, 1, 9, 2.4f), D("Expert", gornjiSingle, 4.4f, 9, 3.2f) };
			GameObject obelezi = O("Obelezi", gornjiSingle, -5, 9, -4);
			D("2PL", gornjiSingle, 5.5f, 11.5f);
			D("1PL", gornjiMulti, 5.5f, 11.5f);
			GameObject turnZnak = O("TurnZnak", gornjiMulti, 0, 9, -4);

			Material linija = M("Linija"), pozadina = M("Pozadina"), selektor = M("Selektor");
			Domacin.Nadji("Pozadina").renderer.material = pozadina;
			obelezi.renderer.material = selektor;
			foreach (GameObject l in linije) l.renderer.material = linija;

			// The theme menu: in front of the board, hidden by ThemeScript once it has set theme 1.
			GameObject start = O("StartObject");
			D("Teme", null, -5.5f, 11.5f);
			// The menu sits in front of everything else: backing at z -6, theme tiles at -7, locks
			// at -8. While it is active, its backing takes the touches aimed at the board (z 0)
			// and the buttons (z -5).
			GameObject meni = O("TemeMeni", null, 0, 0, -6);
			Pozadina("TemePozadina", meni, -6);
			// Two columns by four rows: Tema1 at (-3, 8), Tema2 at (3, 8), Tema3 at (-3, 3.5),
			// down to Tema8 at (3, -5.5).
			GameObject[] teme = Enumerable.Range(1, 8).Select(i => D("Tema" + i, meni, (i - 1) % 2 * 6 - 3, 8 - (i - 1) / 2 * 4.5f, 4, 3, -7)).ToArray();
			GameObject katanci = O("Katanci", meni, 0, 0, -8);
			// Every tile after the first two gets a Katanac at its position, with no collider.
			foreach (GameObject t in teme.Skip(2)) O("Katanac", katanci, t.transform.position.x, t.transform.position.y, -8);
			GameObject dugmeUnlock = O("DugmeUnlock", meni, 0, -10, -7);
			D("UnlockAll", dugmeUnlock, 0, -10, 6, 2, -7);
			start.AddComponent<StartScript>().TemeMeni = meni;
			ThemeScript ts = meni.AddComponent<ThemeScript>();
			ts.StartObject = start; ts.DugmeUnlock = dugmeUnlock; ts.Katanci = katanci;
			ts.Linije = linije.Select(l => l.transform).ToArray(); ts.Polja = polja.Select(p => p.transform).ToArray();
			ts.Iks = iks; ts.Oks = oks; ts.Linija = linija; ts.Pozadina = pozadina; ts.Selektor = selektor;
			O("Kupi").AddComponent<KupiScript>().TemeMeni = meni;
			// Pairs the key "KlikNaKupi" with the object "Kupi" and the name "Greska". This is the
			// object-then-method shape that Telefon.UnitySendMessage takes.
			Telefon.Primaoci["KlikNaKupi"] = new KeyValuePair<string, string>("Kupi", "Greska");

			GameObject single = O("Single");
			GameObject multi = O("Multi", null, 0, 0, 0, false, 1, 1, false);
			Manager m = single.AddComponent<Manager>();
			m.TeksturaPoruka = tekstura; m.PorukaText = porukaText; m.Poruka = poruka;
			m.Rezultati = new[] { T("RezultatX", gornjiSingle, -4, 7), T("RezultatO", gornjiSingle, 0, 7), T("RezultatNereseno", gornjiSingle, 4, 7) };
			m.GornjiSingle = gornjiSingle; m.GornjiMulti = gornjiMulti; m.Obelezi = obelezi; m.Tezine = tezine;
			m.Multiplayer = multi; m.Linije = linije; m.Polja = polja; m.Iks = iks; m.Oks = oks; m.PraznoPolje = prazno;

			Manager2P m2 = multi.AddComponent<Manager2P>();
			m2.TeksturaPoruka = tekstura; m2.PorukaText = porukaText; m2.Poruka = poruka;
			m2.GornjiMulti = gornjiMulti; m2.TurnZnak = turnZnak; m2.SingleGornji = gornjiSingle; m2.Singleplayer = single;
			m2.Rezultati = new[] { T("RezultatXMulti", gornjiMulti, -4, 7), T("RezultatOMulti", gornjiMulti, 0, 7), T("RezultatNeresenoMulti", gornjiMulti, 4, 7) };
			m2.Linije = linije; m2.Polja = polja; m2.Iks = iks; m2.Oks = oks; m2.PraznoPolje = prazno;
		}
	}
}
