// Stand-in for the Unity engine (UnityEngine): Application, PlayerPrefs (kept in a file in the data
// folder), Resources (text files from src/Resources, blank textures for art), Debug, Time and yields.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float sekunde;
		public WaitForSeconds(float seconds) { sekunde = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time { get { return (float)Motor.vreme; } }
	}

	public static class Debug
	{
		public static void Log(object poruka) { Motor.Ispisi(poruka == null ? "Null" : poruka.ToString()); }
		public static void LogError(object poruka) { Motor.Ispisi("Greska: " + poruka); }
	}

	public static class Application
	{
		internal static string podaci = "";
		public static string persistentDataPath { get { return podaci; } }
		public static int loadedLevel { get { return Motor.TrenutnaScena; } }
		public static void LoadLevel(int indeks) { Motor.ZatraziScenu(indeks); }
		public static void LoadLevel(string ime) { Motor.ZatraziScenu(ime); }
		public static void Quit() { Motor.Ugasen = true; }

		/// <summary>Nothing is rendered: a blank placeholder PNG is written at the end of the frame.</summary>
		public static void CaptureScreenshot(string ime, int uvecanje)
		{
			string putanja = Path.Combine(podaci, ime);
			Motor.NaKrajuKadra(() => File.WriteAllBytes(putanja, PrazanPng));
		}

		static readonly byte[] PrazanPng = System.Convert.FromBase64String(
			"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> vrednosti = new Dictionary<string, string>();
		static string Datoteka { get { return Path.Combine(Application.podaci, "PlayerPrefs.txt"); } }

		internal static void Ucitaj()
		{
			vrednosti = new Dictionary<string, string>();
			if (!File.Exists(Datoteka)) return;
			foreach (string red in File.ReadAllLines(Datoteka))
			{
				int t = red.IndexOf('\t');
				if (t > 0) vrednosti[red.Substring(0, t)] = red.Substring(t + 1).Replace("\\n", "\n");
			}
		}

		public static void Save()
		{
			File.WriteAllLines(Datoteka, vrednosti.Select(v => v.Key + "\t" + v.Value.Replace("\n", "\\n")));
		}

		/// <summary>
		/// Every set and delete writes the whole file at once, unlike Unity, which writes
		/// preferences to disk on Save or when the application quits.
		/// </summary>
		static void Postavi(string kljuc, string vrednost) { vrednosti[kljuc] = vrednost; Save(); }

		public static bool HasKey(string kljuc) { return vrednosti.ContainsKey(kljuc); }
		public static void DeleteKey(string kljuc) { vrednosti.Remove(kljuc); Save(); }
		public static void SetInt(string kljuc, int v) { Postavi(kljuc, v.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string kljuc, string v) { Postavi(kljuc, v); }
		public static int GetInt(string kljuc)
		{
			int v;
			return vrednosti.ContainsKey(kljuc) && int.TryParse(vrednosti[kljuc], NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
		}
		public static string GetString(string kljuc) { return vrednosti.ContainsKey(kljuc) ? vrednosti[kljuc] : ""; }
	}

	public static class Resources
	{
		/// <summary>The running game's own folder under Resources, looked in first (each game is its own build).</summary>
		public static string Fascikla = "";

		public static Object Load(string putanja)
		{
			string koren = Path.Combine(System.AppContext.BaseDirectory, "Resources");
			foreach (string osnova in new[] { Path.Combine(koren, Fascikla, putanja), Path.Combine(koren, putanja) })
				foreach (string nastavak in new[] { ".xml", ".txt" })
					if (File.Exists(osnova + nastavak))
						return new TextAsset { name = Path.GetFileName(putanja), text = File.ReadAllText(osnova + nastavak) };
			// A path with no text file gives a blank Texture2D here, whereas Unity's
			// Resources.Load gives null for a missing asset.
			return new Texture2D { name = putanja };
		}

		public static void UnloadUnusedAssets() { }
	}
}
