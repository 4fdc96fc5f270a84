// The start's Matematika scenes: 0 "Meni", 1 "Fruit Match", 2 "Tutorial".
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Igra.Gradnja;

namespace Igra
{
	/// <summary>
	/// Builds three scenes. List order is the scene number, so Meni, at 0, is what the Domacin
	/// constructor loads, and the others are reached by name through Scena.
	/// </summary>
	static class Matematika
	{
		public static readonly List<KeyValuePair<string, Action>> Scene = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("Meni", Meni),
			new KeyValuePair<string, Action>("Fruit Match", Trka),
			new KeyValuePair<string, Action>("Tutorial", Tutorial),
		};

		static void Meni()
		{
			Pozadina("Pozadina");
			GameObject prvi = O("PrviMeni");
			GameObject drugi = O("DrugiMeni", null, 0, 0, 0, false, 1, 1, false);
			O("Logo", null, 0, 8);
			D("Dugme1", prvi, 0, 2, 6);
			D("Tutorial", prvi, 0, -1, 6);
			D("MoreGames", prvi, 0, -4, 6);
			// Both sound indicators start inactive. The Zvuk1 and Zvuk2 buttons are made under
			// them through Nadji, so those lines must come after these. The buttons cannot be
			// touched until an indicator is turned on.
			O("SOundIsOn", prvi, 5, -10, 0, false, 1, 1, false);
			O("SOundIsOff", prvi, 5, -10, 0, false, 1, 1, false);
			D("Zvuk1", Domacin.Nadji("SOundIsOn"), 5, -10);
			D("Zvuk2", Domacin.Nadji("SOundIsOff"), 5, -10);
			GameObject facebook = O("facebook", null, 0, 0, 0, false, 1, 1, false);
			D("Iks", facebook, 5, 8);

			// Four difficulty buttons, each 3 wide, along y 8 at x = -5.25, -1.75, 1.75 and 5.25.
			GameObject[] tezine = Enumerable.Range(1, 4).Select(i => D("DugmeTezina" + i, drugi, -5.25f + (i - 1) * 3.5f, 8, 3)).ToArray();
			string[] operacije = { "Sabiranje", "Oduzimanje", "Mnozenje", "Deljenje" };
			for (int i = 0; i < 4; i++)
			{
				// Each operation's button sits at x -4 and its inactive check mark at x -6 on the
				// same row. The rows are at y 4, 1.5, -1 and -3.5.
				D("Dugme" + operacije[i] + "Check", drugi, -4, 4 - i * 2.5f, 6, 2);
				O(operacije[i] + "Check", drugi, -6, 4 - i * 2.5f, -6, false, 1, 1, false);
			}
			D("DugmePlay", drugi, 0, -8, 6, 2);
			D("Katanci", drugi, 4, 4, 2, 2);

			// Three pop-ups, each inactive at z -7 with buttons at -8, in front of both menus.
			GameObject noInternet = O("NoInternet", null, 0, 0, -7, false, 1, 1, false);
			Pozadina("NoInternetPozadina", noInternet, -7);
			D("InOKDugme", noInternet, -3, -4, 3, 2, -8);
			D("InWifiDugme", noInternet, 0, -7, 3, 2, -8);
			D("InXDugme", noInternet, 5, 6, 2, 2, -8);
			GameObject watch = O("WatchEkran", null, 0, 0, -7, false, 1, 1, false);
			Pozadina("WatchPozadina", watch, -7);
			D("WatchDugme", watch, 0, -4, 4, 2, -8);
			D("WXDugme", watch, 5, 6, 2, 2, -8);
			GameObject offers = O("OffersEkran", null, 0, 0, -7, false, 1, 1, false);
			Pozadina("OffersPozadina", offers, -7);
			D("OfOKDugme", offers, -3, -4, 3, 2, -8);
			D("OFXDugme", offers, 5, 6, 2, 2, -8);

			GameObject reklame = Prefab("VideoReklame");
			reklame.AddComponent<VideoReklame>();

			GameObject parser = O("Parser", null, 0, 0, 0, false, 1, 1, false);
			XMLParser xml = parser.AddComponent<XMLParser>();
			// Text slots 0-2 live under the first menu and 3-15 under the second, so each hides
			// with its menu. Tekst i is at y 10 - i.
			GameObject[] mesta = { prvi, prvi, prvi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi };
			xml.Tekstovi = Enumerable.Range(0, 16).Select(i => T("Tekst" + i, mesta[i], 0, 10 - i)).ToArray();

			PrviSkripta p = O("Skripta").AddComponent<PrviSkripta>();
			p.videoReklameGame = reklame;
			p.PozadinskiZvuk = Prefab("PozadinskiZvuk");
			p.Dugmad = tezine;
			// These fields are set by hand because their names differ from their objects' names
			// (TutorijalDugme gets "Tutorial"). Popuni then skips any field that already holds a
			// value and fills the rest by field name under PrviMeni.
			p.Dugme1 = Domacin.Nadji("Dugme1");
			p.TutorijalDugme = Domacin.Nadji("Tutorial");
			p.MoreDugme = Domacin.Nadji("MoreGames");
			Popuni(p, prvi);
			Telefon.Primaoci["ProveriNet"] = new KeyValuePair<string, string>("Skripta", "ProverioNet");
			Telefon.Primaoci["ProveriNet2"] = new KeyValuePair<string, string>("Skripta", "ProverioNet2");
		}

		/// <summary>The race: the lower player (answers 1-3) below, the upper one (4-6) above.</summary>
		static void Trka()
		{
			Pozadina("Pozadina");
			GameObject mathDole = O("MathDole", null, 0, -6), mathGore = O("MathGore", null, 0, 6);
			GameObject dugmici = O("DugmiciSveMath", null, 0, 0, 0, false, 1, 1, false);
			// Answers 1-3 go along y -9 for the lower player and 4-6 along y 9 for the upper one,
			// at x -4.5, 0 and 4.5.
			GameObject[] dugmad = Enumerable.Range(1, 6).Select(i => D("DugmeRez" + i, dugmici, ((i - 1) % 3 - 1) * 4.5f, i < 4 ? -9 : 9, 4, 3)).ToArray();
			ManagerFruit m = O("Manager").AddComponent<ManagerFruit>();
			m.nesto = "\u00F7";
			m.MathDole = mathDole; m.MathGore = mathGore; m.DugmiciSveMath = dugmici;
			TextMesh[] rez = dugmad.Select(d => T(d.name + "Tekst", d, d.transform.position.x, d.transform.position.y)).ToArray();
			m.rez1tekst = rez[0]; m.rez2tekst = rez[1]; m.rez3tekst = rez[2]; m.rez4tekst = rez[3]; m.rez5tekst = rez[4]; m.rez6tekst = rez[5];
			m.jednacina = T("Jednacina", mathDole, 0, -4);
			m.jednacina2 = T("Jednacina2", mathGore, 0, 4);
			m.ScoreDole = T("ScoreDole", null, -6, -1, "0");
			m.ScoreGore = T("ScoreGore", null, 6, 1, "0");
			m.PauzaDugme = D("Pauza", null, 6.5f, 0, 1.5f, 1.5f);
			GameObject pauzaDole = O("PauzaDole", null, 0, -6, -6, false, 1, 1, false), pauzaGore = O("PauzaGore", null, 0, 6, -6, false, 1, 1, false);
			GameObject zadnjiDole = O("ZadnjiDole", null, 0, -6, -6, false, 1, 1, false), zadnjiGore = O("ZadnjiGore", null, 0, 6, -6, false, 1, 1, false);
			foreach (GameObject panel in new[] { pauzaDole, pauzaGore, zadnjiDole, zadnjiGore })
			{
				// Name suffix per panel: PauzaDole gives "", PauzaGore "Gore", ZadnjiDole "Kraj"
				// and ZadnjiGore "KrajGore". The restart buttons become DugmeRestart,
				// DugmeRestartGore, DugmeRestartKraj and DugmeRestartKrajGore.
				string kraj = (panel.name.StartsWith("Zadnji") ? "Kraj" : "") + (panel.name.EndsWith("Gore") ? "Gore" : "");
				float y = panel.transform.position.y;
				// Only pause panels get a Continue button and a touchable 15.36 x 12.8 backing.
				// That is half the screen, centred at y -6.4 or 6.4 on that player's side.
				if (panel.name.StartsWith("Pauza")) O("PauzaPozadina" + (y < 0 ? "Dole" : "Gore"), panel, 0, y < 0 ? -6.4f : 6.4f, -6, true, 15.36f, 12.8f);
				if (panel.name.StartsWith("Pauza")) D("DugmeContinue" + kraj, panel, -4.5f, y, 4, 2, -7);
				D("DugmeRestart" + kraj, panel, 0, y, 4, 2, -7);
				D("DugmeMenu" + kraj, panel, 4.5f, y, 4, 2, -7);
			}
			m.PauzaDole = pauzaDole; m.PauzaGore = pauzaGore; m.ZadnjiDole = zadnjiDole; m.ZadnjiGore = zadnjiGore;
			GameObject odbrojavanje = O("OdbrojavanjeCelo", null, 0, 0, -8);
			m.TekstBrojDole = T("TekstBrojDole", odbrojavanje, 0, -3, "3");
			m.TekstBrojGore = T("TekstBrojGore", odbrojavanje, 0, 3, "3");
			m.WinerDole = O("WinerDole", null, 0, -6, -7);
			m.WinerGore = O("WinerGore", null, 0, 6, -7);
			// Popuni fills the kockica fields that are still null, so their colour can only be set
			// after it.
			Popuni(m);
			m.kockica1.color = m.kockica2.color = Color.white;

			GameObject[] mesta = { pauzaDole, pauzaGore, pauzaDole, pauzaGore, m.WinerDole, m.WinerGore, pauzaDole, pauzaGore, zadnjiDole, zadnjiGore, zadnjiDole, zadnjiGore };
			// Twelve captions, each 2 above its parent's y; Natpis4, for example, sits under
			// WinerDole at y -4.
			O("Parser").AddComponent<XMLGlavna2>().Tekstovi = Enumerable.Range(0, 12).Select(i => T("Natpis" + i, mesta[i], 0, mesta[i].transform.position.y + 2)).ToArray();
		}

		static void Tutorial()
		{
			Pozadina("PozadinaUspravna");
			GameObject pitanje = O("Pitanje", null, 0, -6);
			// The tutorial gets one fixed question, "2 + 3", and one answer button, DugmeRez2,
			// labelled "5".
			T("TekstPitanja", pitanje, 0, -4, "2 + 3");
			D("DugmeRez2", pitanje, 0, -9, 4, 3);
			T("DugmeRez2Tekst", pitanje, 0, -9, "5");
			GameObject oblacic = O("Oblacic", null, 0, 4);
			TutorialMath t = O("Tutorial").AddComponent<TutorialMath>();
			t.TekstPoruke = T("TekstPoruke", oblacic, 0, 4);
			t.skipTekst = T("SkipTekst", null, 5, 11);
			// The touchable skip button sits at SkipTekst's position, (5, 11).
			D("DugmeSkip", null, 5, 11, 3, 1.5f);
			t.Pitanje = pitanje; t.Oblacic = oblacic;
			t.BrojPoena = T("BrojPoena", null, -6, 11, "0");
			Popuni(t);
		}
	}
}
