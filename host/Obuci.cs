// The start's Obuci scenes: 0 "Meni" (PrviMeni), 1 "Igra" (GlavnaSkripta).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Igra.Gradnja;

namespace Igra
{
	static class Obuci
	{
		public static readonly List<KeyValuePair<string, Action>> Scene = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("Meni", Meni),
			new KeyValuePair<string, Action>("Igra", Igra),
		};

		static void Meni()
		{
			Pozadina("Pozadina");
			D("DugmePlay", null, 0, 0, 6, 2);
			D("DugmeMore", null, 0, -4, 6, 2);
			D("MakeMe", null, 0, -8, 6, 2);
			// The object must stay named PrviMeni, because Domacin sends the language to
			// "PrviMeni" as "Lokalizacija".
			O("PrviMeni").AddComponent<PrviMeni>().pozSound = Prefab("pozSound");
		}

		static void Igra()
		{
			Pozadina("Pozadina");
			string[] delovi = { "Ruka", "Noge", "Plast", "Trup", "Torzo", "Glava", "Ruka2" };
			GameObject lik = O("Lik");
			GlavnaSkripta g = O("GlavnaSkripta").AddComponent<GlavnaSkripta>();
			// Seven parts per side in the same index order, all under Lik at z 1: left ones at x
			// 0, right ones at x 20.
			g.DeloviLevo = delovi.Select(d => O(d + "Levo", lik, 0, 0, 1)).ToArray();
			g.DeloviDesno = delovi.Select(d => O(d + "Desno", lik, 20, 0, 1)).ToArray();
			GameObject levo = O("InterfejsLevo"), desno = O("InterfejsDesno");
			for (int i = 1; i <= 5; i++)
			{
				// Rows at y 5, 2, -1, -4 and -7: Dugme1-5 on the left at x -6, and Dugme11-51 on
				// the right at x 6.
				D("Dugme" + i, levo, -6, 8 - i * 3);
				D("Dugme" + i + "1", desno, 6, 8 - i * 3);
			}
			D("Dugme61", desno, 6, -10);
			D("DugmeShuffle", desno, 6, 10);
			D("DugmeFinish", levo, -6, 10);
			g.dugmici = new[] { D("DugmeSound", desno, 3, 11), D("DugmeSoundoff", desno, 3, 11) };
			g.MakeMe = D("MakeMe", null, -3, 11);
			GameObject meni = O("InterfejsMeni", null, 0, 0, -6, false, 1, 1, false);
			Pozadina("MeniPozadina", meni, -6);
			string[] opcije = { "Share", "SaveImage", "Wallpaper", "Contact", "StartOver", "Close" };
			// Six option rows from y 7.5 down to -7.5 in steps of 3. Each gets a button and a
			// text, and only the texts go into Tekstovi.
			g.Tekstovi = opcije.Select((o, i) => { D(o, meni, 0, 7.5f - i * 3, 8, 2, -7); return T(o + "Tekst", meni, 0, 7.5f - i * 3); }).ToArray();
			g.InterfejsLevo = levo; g.InterfejsDesno = desno; g.InterfejsMeni = meni;
			Popuni(g);
		}
	}
}
