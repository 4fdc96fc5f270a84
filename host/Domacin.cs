// The start: does for the scripts what Unity and the phone do, and no more. One launch of one game:
// builds its scene 0, runs frames, turns commands into touches and the back key, prints the screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

namespace Igra
{
	public class Domacin
	{
		public const float Kadar = 0.02f;
		static readonly Dictionary<FieldInfo, object> pocetneVrednosti = new Dictionary<FieldInfo, object>();

		/// <summary>Games and their scene lists, in build order.</summary>
		public static readonly Dictionary<string, List<KeyValuePair<string, Action>>> Igre = new Dictionary<string, List<KeyValuePair<string, Action>>>
		{
			{ "IksOks", IksOks.Scene },
			{ "Matematika", Matematika.Scene },
			{ "Vocke", Vocke.Scene },
			{ "Obuci", Obuci.Scene },
		};

		static Domacin()
		{
			// The scripts' static fields as a new process has them, to be put back at every launch.
			foreach (Type t in typeof(Domacin).Assembly.GetTypes().Where(t => t.Namespace == null && !t.IsGenericTypeDefinition))
			{
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) pocetneVrednosti[f] = f.GetValue(null);
			}
		}

		public readonly string Igra;
		public string Jezik;

		/// <summary>
		/// A fresh start of the game: static fields back at their start values, the data folder kept; a seed
		/// makes Random repeatable from the first frame.
		/// </summary>
		public Domacin(string igra, string podaci, string jezik = null, int? seme = null)
		{
			if (!Igre.ContainsKey(igra)) throw new ArgumentException("Nepoznata igra: " + igra + " (" + string.Join(", ", Igre.Keys) + ")");
			Igra = igra;
			foreach (KeyValuePair<FieldInfo, object> p in pocetneVrednosti) p.Key.SetValue(null, p.Value);
			AdColony.Isprazni();
			UnityAds.Isprazni();
			Telefon.ImaNet = false;
			Motor.Resetuj(podaci);
			if (seme.HasValue) UnityEngine.Random.seed = seme.Value;
			Resources.Fascikla = igra;
			Motor.Scene = Igre[igra];
			Motor.UcitajScenu(0);
			PromeniJezik(jezik ?? (igra == "Obuci" ? "0" : "local_en"));
			Motor.Kadar();
		}

		public static string PodrazumevaniPodaci(string igra)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Igra", igra);
		}

		public bool Ugasen { get { return Motor.Ugasen; } }

		/// <summary>The phone's language reaches the game the way that game takes it.</summary>
		public void PromeniJezik(string vrednost)
		{
			Jezik = vrednost;
			if (Igra == "Matematika") Telefon.UnitySendMessage("Skripta", "PromeniJezik", vrednost);
			else if (Igra == "Obuci") Telefon.UnitySendMessage("PrviMeni", "Lokalizacija", vrednost);
			else if (Igra == "Vocke") PlayerPrefs.SetString("jezik", vrednost);
		}

		public void Cekaj(float sekunde)
		{
			int kadrova = (int)Math.Round(sekunde / Kadar);
			for (int i = 0; i < kadrova && !Ugasen; i++) Motor.Kadar();
		}

		public void Nazad()
		{
			Input.Nazad();
			Motor.Kadar();
			Motor.Kadar();
		}

		public void Scena(string ime)
		{
			Motor.ZatraziScenu(ime);
			Motor.Kadar();
			Motor.Kadar();
		}

		public void Net(bool ima) { Telefon.ImaNet = ima; }

		/// <summary>Touches a point inside the object's collider where the ray hits that object first.</summary>
		public bool Dodirni(string ime)
		{
			foreach (GameObject go in Motor.Objekti().Where(o => o.name == ime && o.activeInHierarchy && o.komponente.OfType<Collider>().Any()))
			{
				Vector3 p = go.transform.position, s = go.transform.localScale;
				for (int i = 0; i < 25; i++)
				{
					float dx = i == 0 ? 0 : ((i - 1) % 5 - 2) * 0.2f, dy = i == 0 ? 0 : ((i - 1) / 5 % 5 - 2) * 0.2f;
					Vector3 ekran = Camera.main.WorldToScreenPoint(new Vector3(p.x + dx * Math.Abs(s.x), p.y + dy * Math.Abs(s.y), p.z));
					RaycastHit hit;
					if (ekran.x < 0 || ekran.x > Screen.width || ekran.y < 0 || ekran.y > Screen.height) continue;
					if (!Physics.Raycast(Camera.main.ScreenPointToRay(ekran), out hit, 30) || hit.transform != go.transform) continue;
					Input.Pritisni(ekran);
					Motor.Kadar();
					Input.Pusti(ekran);
					Motor.Kadar();
					if (!Ugasen) Motor.Kadar();
					return true;
				}
			}
			Motor.Ispisi("Ne moze se dodirnuti: " + ime);
			return false;
		}

		/// <summary>Each active object with its text, material or texture, position and mesh UVs where set.</summary>
		public string Prikazi()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject go in Motor.Objekti().Where(o => o.activeInHierarchy))
			{
				sb.Append(go.name).Append(' ').Append(go.transform.position);
				foreach (Component c in go.komponente)
				{
					if (c is TextMesh) sb.Append(" tekst=\"").Append(((TextMesh)c).text.Replace("\n", "\\n")).Append('"');
					if (c is GUIText) sb.Append(" tekst=\"").Append(((GUIText)c).text.Replace("\n", "\\n")).Append('"');
					Renderer r = c as Renderer;
					if (r != null)
					{
						Material m = r.material;
						sb.Append(" materijal=").Append(m.name);
						if (m.mainTexture != null) sb.Append(" tekstura=").Append(m.mainTexture.name);
						if (!r.enabled) sb.Append(" (nevidljiv)");
					}
					MeshFilter mf = c as MeshFilter;
					if (mf != null && mf.mesh.uv.Length > 0) sb.Append(" uv=").Append(string.Join(" ", mf.mesh.uv.Select(u => u.ToString())));
				}
				sb.AppendLine();
			}
			return sb.ToString();
		}

		public static GameObject Nadji(string ime)
		{
			return Motor.Objekti().FirstOrDefault(o => o.name == ime);
		}
	}
}
