// The start: dotnet run --project host -- GAME [--jezik VALUE] [--podaci DIR], then one command a line.
using System;
using System.Globalization;
using UnityEngine;

namespace Igra
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("Upotreba: GAME [--jezik VALUE] [--podaci DIR]; igre: " + string.Join(", ", Domacin.Igre.Keys));
				return 2;
			}
			string igra = args[0], jezik = null, podaci = null;
			// Flags are read in pairs after the game name. An unknown flag skips its value too,
			// and a last flag with no value is ignored.
			for (int i = 1; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--jezik") jezik = args[i + 1];
				else if (args[i] == "--podaci") podaci = args[i + 1];
			}
			// Set before the Domacin is made, so any message printed while scene 0 loads reaches
			// the console.
			Motor.NaIspis = Console.WriteLine;
			Domacin d = new Domacin(igra, podaci ?? Domacin.PodrazumevaniPodaci(igra), jezik);
			string red;
			while (!d.Ugasen && (red = Console.ReadLine()) != null)
			{
				// Splits at the first space only: "tap Dugme Play" gives the command "tap" and the
				// name "Dugme Play".
				string[] delovi = red.Trim().Split(new[] { ' ' }, 2);
				string arg = delovi.Length > 1 ? delovi[1].Trim() : "";
				switch (delovi[0])
				{
					case "": break;
					case "tap": d.Dodirni(arg); break;
					case "back": d.Nazad(); break;
					// Invariant culture, so "0.5" reads the same in every locale. Cekaj turns the
					// seconds into frames as seconds / 0.02, rounded.
					case "wait": d.Cekaj(float.Parse(arg, CultureInfo.InvariantCulture)); break;
					case "show": Console.Write(d.Prikazi()); break;
					case "scene": d.Scena(arg); break;
					case "net": d.Net(arg == "ima"); break;
					case "jezik": d.PromeniJezik(arg); Motor.Kadar(); break;
					case "quit": return 0;
					default: Console.WriteLine("Komande: tap NAME, back, wait SECONDS, show, scene NAME, net ima|nema, jezik VALUE, quit"); break;
				}
			}
			return 0;
		}
	}
}
