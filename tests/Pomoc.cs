/*
 * Base of every test class. Each instance gets its own temporary data folder, and Pokreni starts a
 * game through Domacin in it. Static helpers find objects by name, read TextMesh text, check
 * activity and count exact lines in the shared Motor.Izlaz, which is why parallel runs are off.
 */
using System;
using System.IO;
using System.Linq;
using Igra;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Igra.Tests
{
	/// <summary>Launches through the host's API, each test in a fresh data folder (a fresh install).</summary>
	public abstract class Pomoc : IDisposable
	{
		protected readonly string Podaci = Path.Combine(Path.GetTempPath(), "igra-test-" + Guid.NewGuid().ToString("N"));
		protected Domacin D;
		/// <summary>The no-internet poll's question to the phone.</summary>
		protected const string Pitanje = "Android: ProveriNet2(efesdsd)";

		protected Domacin Pokreni(string igra, string jezik = null, int seme = 7)
		{
			// Clearing first means Ispisano counts only lines from this launch.
			Motor.Izlaz.Clear();
			D = new Domacin(igra, Podaci, jezik, seme);
			return D;
		}

		protected static GameObject O(string ime) { return Domacin.Nadji(ime); }
		protected static string Tekst(string ime) { return O(ime).GetComponent<TextMesh>().text; }
		protected static bool Aktivan(string ime) { GameObject o = O(ime); return o != null && o.activeInHierarchy; }
		protected static int Ispisano(string linija) { return Motor.Izlaz.Count(l => l == linija); }

		public void Dispose() { try { Directory.Delete(Podaci, true); } catch (IOException) { } }
	}
}
