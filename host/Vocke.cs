// The start's Vocke scenes: 0 "Meni", 1 "Fruit Match", 2 "Tutorial", 3 "Practice", 4 "Arapski".
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Igra.Gradnja;

namespace Igra
{
	/// <summary>
	/// Builds five scenes. List order is the scene number, so Meni, at 0, loads first, and the rest
	/// are reached by name.
	/// </summary>
	static class Vocke
	{
		public static readonly List<KeyValuePair<string, Action>> Scene = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("Meni", Meni),
			new KeyValuePair<string, Action>("Fruit Match", Igra),
			new KeyValuePair<string, Action>("Tutorial", Tutorial),
			new KeyValuePair<string, Action>("Practice", Practice),
			new KeyValuePair<string, Action>("Arapski", Arapski),
		};

		/// <summary>A piece: hidden renderer until the round shows it, with a collider and a material.</summary>
		static GameObject Deo(string ime, GameObject roditelj, Material m, float z)
		{
			// Pieces start at (40, 40), far outside the 15.36 x 25.6 view, so Dodirni cannot touch
			// them while they stay there.
			GameObject d = O(ime, roditelj, 40, 40, z, true);
			d.renderer.material = m;
			return d;
		}

		/// <summary>Invisible blockers that the layout keeps the pieces away from.</summary>
		static GameObject Nevidljivi(string ime, int dece)
		{
			GameObject n = O(ime);
			// Children are named by index, such as NevidljiviGore0 and NevidljiviGore1 for two,
			// each at the origin with a collider.
			for (int i = 0; i < dece; i++) O(ime + i, n, 0, 0, 0, true);
			return n;
		}

		static void Igra()
		{
			// Materials 0-4 go to LazniGore, 5-9 to LazniDole, and 10 to all four Pravi pieces and
			// to PraviMaterijal.
			Material[] materiali = Enumerable.Range(0, 11).Select(i => M("Materijal" + i)).ToArray();
			string[] pravi = { "PraviGore", "PraviDole", "PraviGoreDesno", "PraviDoleDesno" };
			GameObject delovi = O("Delovi");
			// Fourteen pieces in order: four Pravi, five LazniGore, five LazniDole. sviNovi below
			// keeps the same order, so index i names the same role in both arrays.
			GameObject[] sviDelovi = pravi.Select(p => Deo(p, delovi, materiali[10], -3))
				.Concat(Enumerable.Range(0, 5).Select(i => Deo("LazniGore" + i, delovi, materiali[i], -3)))
				.Concat(Enumerable.Range(0, 5).Select(i => Deo("LazniDole" + i, delovi, materiali[5 + i], -3))).ToArray();
			GameObject pomocni = O("Pomocni");
			GameObject[] sviNovi = pravi.Select(p => O(p + "Pom", pomocni, 40, 40, 0, true))
				.Concat(Enumerable.Range(0, 5).Select(i => O("PomGore" + i, pomocni, 40, 40, 0, true)))
				.Concat(Enumerable.Range(0, 5).Select(i => O("PomDole" + i, pomocni, 40, 40, 0, true))).ToArray();

			ManagerFruit4Player m = O("Manager").AddComponent<ManagerFruit4Player>();
			m.SviDelovi = sviDelovi; m.SviDeloviNovi = sviNovi; m.Materiali = materiali; m.PraviMaterijal = materiali[10];
			// LazniGore and LazniDole take helpers, not pieces: sviNovi 4-8 and 9-13.
			m.LazniGore = sviNovi.Skip(4).Take(5).ToArray(); m.LazniDole = sviNovi.Skip(9).ToArray();
			m.NevidljiviGore = Nevidljivi("NevidljiviGore", 2);
			m.NevidljiviDole = Nevidljivi("NevidljiviDole", 2);
			m.PauzaDugme = D("Pauza", null, 6.5f, 0, 1.5f, 1.5f);
			GameObject pauzaDole = O("PauzaDole", null, 0, 0, -6, false, 1, 1, false);
			// One pause panel and one end panel, both inactive at z -6 with buttons at -7. The end
			// panel has no Continue.
			Pozadina("PauzaPozadina", pauzaDole, -6);
			D("DugmeContinue", pauzaDole, 0, 3, 5, 2, -7);
			D("DugmeRestart", pauzaDole, 0, 0, 5, 2, -7);
			D("DugmeMenu", pauzaDole, 0, -3, 5, 2, -7);
			GameObject zadnji = O("ZadnjiDole", null, 0, 0, -6, false, 1, 1, false);
			D("DugmeRestartKraj", zadnji, 0, 0, 5, 2, -7);
			D("DugmeMenuKraj", zadnji, 0, -3, 5, 2, -7);
			m.PauzaDole = pauzaDole; m.ZadnjiDole = zadnji;
			GameObject odbrojavanje = O("OdbrojavanjeCelo", null, 0, 0, -8);
			string[] strane = { "Dole", "Gore", "DoleDesno", "GoreDesno" };
			float[][] uglovi = { new[] { -4.5f, -11f }, new[] { -4.5f, 11f }, new[] { 4.5f, -11f }, new[] { 4.5f, 11f } };
			for (int i = 0; i < 4; i++)
			{
				// Field names come from strane. For DoleDesno this sets TekstBrojDoleDesno at
				// (4.5, -5.5), ScoreDoleDesno at (4.5, -11), WinerDoleDesno and
				// ParticleDoleDesnoFireworks. A name missing from ManagerFruit4Player makes
				// GetField return null and SetValue throw.
				typeof(ManagerFruit4Player).GetField("TekstBroj" + strane[i]).SetValue(m, T("TekstBroj" + strane[i], odbrojavanje, uglovi[i][0], uglovi[i][1] / 2, "3"));
				typeof(ManagerFruit4Player).GetField("Score" + strane[i]).SetValue(m, T("Score" + strane[i], null, uglovi[i][0], uglovi[i][1], "0"));
				typeof(ManagerFruit4Player).GetField("Winer" + strane[i]).SetValue(m, O("Winer" + strane[i], null, uglovi[i][0], uglovi[i][1] / 2, -7));
				typeof(ManagerFruit4Player).GetField("Particle" + strane[i] + "Fireworks").SetValue(m, O("Particle" + strane[i] + "Fireworks", null, 0, 0, 0, false, 1, 1, false));
			}
			// Popuni creates the four kockica materials, so they are turned white only after it.
			Popuni(m);
			foreach (Material k in new[] { m.kockica1, m.kockica2, m.kockica3, m.kockica4 }) k.color = Color.white;

			// Fourteen captions, each one unit above its parent; Natpis6 to Natpis9 sit on the
			// four Winer objects.
			GameObject[] mesta = { pauzaDole, pauzaDole, pauzaDole, pauzaDole, zadnji, zadnji, m.WinerDole, m.WinerGore, m.WinerDoleDesno, m.WinerGoreDesno, zadnji, zadnji, pauzaDole, pauzaDole };
			O("Parser").AddComponent<XML4Players4>().Tekstovi = Enumerable.Range(0, 14).Select(i => T("Natpis" + i, mesta[i], 0, mesta[i].transform.position.y + 1)).ToArray();
			O("IvicaLevo", null, 3, 2).AddComponent<SveLevo>();
			O("IvicaDesno", null, -3, 2).AddComponent<SveDesno>();
			Atlas a = O("Plocica", null, 0, -12, 2).AddComponent<Atlas>();
			// Atlas gets its tile coordinates and tile count as a scene asset would hold them. The
			// MeshFilter beside it is what Prikazi reports UVs from, once its mesh has any.
			a.x1 = 2; a.y1 = 1; a.x2 = 3; a.y2 = 2; a.Tiles = 8;
			a.gameObject.AddComponent<MeshFilter>();
		}

		static void Practice()
		{
			Pozadina("Pozadina");
			Material[] materiali = Enumerable.Range(0, 3).Select(i => M("Materijal" + i)).ToArray();
			PracticeSkripta p = O("Practice").AddComponent<PracticeSkripta>();
			p.Materiali = materiali;
			// Both correct pieces use material 0, and the field PraviGore points at the object
			// named PraviDole2.
			p.PraviDole = Deo("PraviDole", null, materiali[0], 0);
			p.PraviGore = Deo("PraviDole2", null, materiali[0], 0);
			// Wrong pieces alternate between materials 1 and 2: LazniDole0 gets 1, LazniDole1 gets
			// 2.
			p.LazniDole = Enumerable.Range(0, 5).Select(i => Deo("LazniDole" + i, null, materiali[1 + i % 2], 0)).ToArray();
			p.NevidljiviDole = Nevidljivi("NevidljiviDole", 2);
		}

		static void Tutorial()
		{
			Pozadina("PozadinaUspravna");
			GameObject svi = O("SviElementi");
			Tutorial t = O("Tutorial").AddComponent<Tutorial>();
			// Glavni and Drugi overlap at (0, 2, -1). The touchable Element1 lives under Glavni,
			// so it hides when Glavni does.
			t.Glavni = O("Glavni", svi, 0, 2, -1);
			t.Drugi = O("Drugi", svi, 0, 2, -1);
			D("Element1", t.Glavni, 0, 2, 3, 3);
			t.SviElementi = svi;
			t.Oblacic = O("Oblacic", null, 0, 7);
			// Tekstovi holds GameObjects, so the TextMesh's object goes in.
			t.Tekstovi = new[] { T("TekstPoruke", t.Oblacic, 0, 7).gameObject };
			t.skipTekst = T("SkipTekst", null, 5, 11);
			D("SkipDugme", null, 5, 11, 3, 1.5f);
			t.BrojPoena = T("BrojPoena", null, -6, 11, "0");
			t.Plus1 = O("Plus1", null, 0, 0, -4, false, 1, 1, false);
			t.Maske1 = O("Maske1", svi, 0, 2, -2);
			t.Maske2 = O("Maske2", null, 0, 0, -2, false, 1, 1, false);
			Popuni(t);
		}

		/// <summary>The screens that KontrolaEkrana switches; the no-internet screen (4) shows at start.</summary>
		static void Meni()
		{
			O("Reklame").AddComponent<VideoReklame>();
			// Six screens at z -6. Only index 4 is named NoInternet and starts active; the rest
			// are Ekran0-3 and Ekran5, so KontrolaEkrana's index n matches EkranN except for 4.
			GameObject[] ekrani = Enumerable.Range(0, 6).Select(i => O(i == 4 ? "NoInternet" : "Ekran" + i, null, 0, 0, -6, false, 1, 1, i == 4)).ToArray();
			GameObject noInternet = ekrani[4];
			Pozadina("Prazno1", noInternet, -6);
			D("OkInternetDugme", noInternet, 0, -4, 4, 2, -7);
			D("InternetSettingsDugme", noInternet, 0, -7, 4, 2, -7);
			noInternet.AddComponent<NoInternetEkran>();
			O("KontrolaEkrana").AddComponent<KontrolaEkrana>().Ekrani = ekrani;
			Telefon.Primaoci["ProveriNet2"] = new KeyValuePair<string, string>("NoInternet", "ProverioNet");
		}

		/// <summary>Arabic samples, each with digits and a lam-alef, and the flags set on each component.</summary>
		static void Arapski()
		{
			GameObject gui = O("ArapskiGUI", null, 0, 6);
			// Each sample object gets its display component before the script that sets its text.
			gui.AddComponent<GUIText>();
			FixGUITextCS g = gui.AddComponent<FixGUITextCS>();
			// The sample texts are set on the scripts, not on the GUIText or TextMesh. The 3D copy
			// takes the same string, with tashkeel and hinduNumbers turned off.
			g.text = "\u0633\u064E\u0644\u0627\u0645 12";
			GameObject tekst3d = O("Arapski3D", null, 0, 0);
			tekst3d.AddComponent<TextMesh>();
			Fix3dTextCS f = tekst3d.AddComponent<Fix3dTextCS>();
			f.text = g.text;
			f.tashkeel = false;
			f.hinduNumbers = false;
			GameObject primer = O("ArapskiPrimer", null, 0, -6);
			primer.AddComponent<GUIText>();
			primer.AddComponent<SetArabicTextExample>().text = "\u0633\u0644\u0627\u0645 3";
		}
	}
}
