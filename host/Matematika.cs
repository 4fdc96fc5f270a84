// The start's Matematika scenes: 0 "Meni", 1 "Fruit Match", 2 "Tutorial".
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Igra.Gradnja;

namespace Igra
{
	static class Matematika
	{
		public static readonly List<KeyValuePair<string, Action>> Scene = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("Meni", Meni),
			new KeyValuePair<string, Action>("Fruit Match", () => { }),
			new KeyValuePair<string, Action>("Tutorial", () => { }),
		};

		static void Meni()
		{
			O("Pozadina", null, 0, 0, 5, true, 15.36f, 25.6f);
			GameObject prvi = O("PrviMeni");
			GameObject drugi = O("DrugiMeni", null, 0, 0, 0, false, 1, 1, false);
			O("Logo", null, 0, 8);
			D("Dugme1", prvi, 0, 2, 6);
			D("Tutorial", prvi, 0, -1, 6);
			D("MoreGames", prvi, 0, -4, 6);
			O("SOundIsOn", prvi, 5, -10, 0, false, 1, 1, false);
			O("SOundIsOff", prvi, 5, -10, 0, false, 1, 1, false);
			D("Zvuk1", Nadji("SOundIsOn"), 5, -10);
			D("Zvuk2", Nadji("SOundIsOff"), 5, -10);
			GameObject facebook = O("facebook", null, 0, 0, 0, false, 1, 1, false);
			D("Iks", facebook, 5, 8);

			GameObject[] tezine = Enumerable.Range(1, 4).Select(i => D("DugmeTezina" + i, drugi, -5.25f + (i - 1) * 3.5f, 8, 3)).ToArray();
			string[] operacije = { "Sabiranje", "Oduzimanje", "Mnozenje", "Deljenje" };
			for (int i = 0; i < 4; i++)
			{
				D("Dugme" + operacije[i] + "Check", drugi, -4, 4 - i * 2.5f, 6, 2);
				O(operacije[i] + "Check", drugi, -6, 4 - i * 2.5f, -6, false, 1, 1, false);
			}
			D("DugmePlay", drugi, 0, -8, 6, 2);
			D("Katanci", drugi, 4, 4, 2, 2);

			GameObject noInternet = O("NoInternet", null, 0, 0, -7, false, 1, 1, false);
			O("NoInternetPozadina", noInternet, 0, 0, -7, true, 15.36f, 25.6f);
			D("InOKDugme", noInternet, -3, -4, 3, 2, -8);
			D("InWifiDugme", noInternet, 0, -7, 3, 2, -8);
			D("InXDugme", noInternet, 5, 6, 2, 2, -8);
			GameObject watch = O("WatchEkran", null, 0, 0, -7, false, 1, 1, false);
			O("WatchPozadina", watch, 0, 0, -7, true, 15.36f, 25.6f);
			D("WatchDugme", watch, 0, -4, 4, 2, -8);
			D("WXDugme", watch, 5, 6, 2, 2, -8);
			GameObject offers = O("OffersEkran", null, 0, 0, -7, false, 1, 1, false);
			O("OffersPozadina", offers, 0, 0, -7, true, 15.36f, 25.6f);
			D("OfOKDugme", offers, -3, -4, 3, 2, -8);
			D("OFXDugme", offers, 5, 6, 2, 2, -8);

			GameObject reklame = Prefab("VideoReklame");
			reklame.AddComponent<VideoReklame>();

			GameObject parser = O("Parser", null, 0, 0, 0, false, 1, 1, false);
			XMLParser xml = parser.AddComponent<XMLParser>();
			GameObject[] mesta = { prvi, prvi, prvi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, drugi, noInternet, noInternet };
			xml.Tekstovi = Enumerable.Range(0, 16).Select(i => T("Tekst" + i, mesta[i], 0, 10 - i)).ToArray();

			PrviSkripta p = O("Skripta").AddComponent<PrviSkripta>();
			p.videoReklameGame = reklame;
			p.PozadinskiZvuk = Prefab("PozadinskiZvuk");
			p.Dugmad = tezine;
			p.Dugme1 = Nadji("Dugme1");
			p.TutorijalDugme = Nadji("Tutorial");
			p.MoreDugme = Nadji("MoreGames");
			Popuni(p, prvi);
			Telefon.Primaoci["ProveriNet"] = new KeyValuePair<string, string>("Skripta", "ProverioNet");
			Telefon.Primaoci["ProveriNet2"] = new KeyValuePair<string, string>("Skripta", "ProverioNet2");
		}
	}
}
