// Stand-in for the Unity engine (UnityEngine): the frame loop, coroutines, SendMessage, Instantiate and
// scene loading that Unity's player does for the scripts. The host (host/) drives it; scenes are built in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		internal static readonly Type[] Ugradjene = {
			typeof(Renderer), typeof(Animation), typeof(TextMesh), typeof(GUIText),
			typeof(MeshFilter), typeof(AudioSource), typeof(ParticleSystem) };

		static List<GameObject> objekti = new List<GameObject>();
		static readonly List<Coroutine> korutine = new List<Coroutine>();
		static readonly List<Action> naKrajuKadra = new List<Action>();
		static readonly List<Action> naPocetkuKadra = new List<Action>();
		static int kadar;
		internal static double vreme;
		static object zahtevScene;

		/// <summary>The current game's scenes, in build order: name and the code that builds it.</summary>
		public static List<KeyValuePair<string, Action>> Scene = new List<KeyValuePair<string, Action>>();
		public static int TrenutnaScena;
		public static bool Ugasen;
		public static readonly List<string> Izlaz = new List<string>();
		public static Action<string> NaIspis = s => { };

		public static void Ispisi(string tekst)
		{
			Izlaz.Add(tekst);
			NaIspis(tekst);
		}

		/// <summary>A new launch: an empty world, time 0, the data folder given.</summary>
		public static void Resetuj(string podaci)
		{
			objekti = new List<GameObject>();
			korutine.Clear(); naKrajuKadra.Clear(); naPocetkuKadra.Clear();
			kadar = 0; vreme = 0; zahtevScene = null; Ugasen = false; zadrzani.Clear();
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			Input.Ocisti();
			Camera.glavna = null;
			Application.podaci = podaci;
			Directory.CreateDirectory(podaci);
			PlayerPrefs.Ucitaj();
			Random.seed = Environment.TickCount;
		}

		internal static void Registruj(GameObject go) { objekti.Add(go); }

		public static IEnumerable<GameObject> Objekti()
		{
			return objekti.Where(o => !o.unisten && !o.prefab).ToList();
		}

		internal static List<MonoBehaviour> Ponasanja()
		{
			return Objekti().SelectMany(o => o.komponente.OfType<MonoBehaviour>()).Where(m => !m.unisten).ToList();
		}

		internal static GameObject Nadji(string ime)
		{
			return Objekti().FirstOrDefault(o => o.name == ime && o.activeInHierarchy);
		}

		public static void NaPocetkuKadra(Action a) { naPocetkuKadra.Add(a); }

		/// <summary>One frame: Start for behaviours not yet started, Update, then coroutines.</summary>
		public static void Kadar()
		{
			kadar++;
			// Every frame advances a fixed 0.02 seconds times timeScale, whereas Unity measures
			// the real time the frame took; at timeScale 0.5 each frame adds 0.01 to Time.time.
			Time.deltaTime = 0.02f * Time.timeScale;
			vreme += Time.deltaTime;
			foreach (Action a in naPocetkuKadra.ToList()) { naPocetkuKadra.Remove(a); Bezbedno(a); }
			// Only Start and Update are called here; Awake, OnEnable, LateUpdate, FixedUpdate and
			// OnDestroy, which Unity calls, are never called.
			foreach (MonoBehaviour m in Ponasanja())
			{
				if (m.pokrenut || !m.enabled || m.unisten || !m.gameObject.activeInHierarchy) continue;
				m.pokrenut = true;
				Pozovi(m, "Start");
			}
			foreach (MonoBehaviour m in Ponasanja())
			{
				if (m.pokrenut && m.enabled && !m.unisten && m.gameObject.activeInHierarchy) Pozovi(m, "Update");
			}
			foreach (Coroutine k in korutine.ToList())
			{
				if (k.gotova || k.kadar == kadar) continue;
				if (Spremna(k)) Korak(k);
			}
			korutine.RemoveAll(k => k.gotova);
			foreach (Action a in naKrajuKadra.ToList()) { naKrajuKadra.Remove(a); a(); }
			Input.Ocisti();
			if (zahtevScene != null) UcitajSada();
		}

		static void Pozovi(MonoBehaviour m, string metod)
		{
			MethodInfo mi = m.GetType().GetMethod(metod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (mi != null) Izvrsi(m, mi, null);
		}

		/// <summary>Runs a script's method; one that returns an IEnumerator runs on as a coroutine.</summary>
		static void Izvrsi(MonoBehaviour m, MethodInfo mi, object[] argumenti)
		{
			Bezbedno(() =>
			{
				object r = mi.Invoke(m, argumenti);
				if (r is IEnumerator) m.StartCoroutine((IEnumerator)r);
			});
		}

		/// <summary>As in Unity, an exception in a script is logged and the frame goes on.</summary>
		static bool Bezbedno(Action a)
		{
			try { a(); return true; }
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Debug.LogError(e.GetType().Name + ": " + e.Message);
				return false;
			}
		}

		internal static Coroutine PokreniKorutinu(MonoBehaviour vlasnik, IEnumerator postupak)
		{
			Coroutine k = new Coroutine { postupak = postupak, vlasnik = vlasnik };
			if (!vlasnik.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + vlasnik.name + "' is inactive!");
				k.gotova = true;
				return k;
			}
			korutine.Add(k);
			Korak(k);
			return k;
		}

		static bool Spremna(Coroutine k)
		{
			if (k.vlasnik.unisten || !k.vlasnik.gameObject.activeInHierarchy) { k.gotova = true; return false; }
			if (k.ceka is WaitForSeconds) return vreme >= k.budiU - 1e-6;
			if (k.ceka is Coroutine) return ((Coroutine)k.ceka).gotova;
			// Any other yield, WaitForFixedUpdate included, resumes on the next frame after Update
			// rather than after a fixed-update step.
			return true;
		}

		static void Korak(Coroutine k)
		{
			k.kadar = kadar;
			while (true)
			{
				bool dalje = false;
				if (!Bezbedno(() => dalje = k.postupak.MoveNext()) || !dalje) { k.gotova = true; return; }
				k.ceka = k.postupak.Current;
				WaitForSeconds w = k.ceka as WaitForSeconds;
				if (w != null) k.budiU = vreme + w.sekunde;
				Coroutine c = k.ceka as Coroutine;
				if (c == null || !c.gotova) return;
			}
		}

		internal static void ZaustaviNeaktivne()
		{
			foreach (Coroutine k in korutine)
				if (!k.vlasnik.gameObject.activeInHierarchy) k.gotova = true;
		}

		internal static void Posalji(GameObject go, string metod, object vrednost, bool saVrednoscu, SendMessageOptions opcije)
		{
			bool primljeno = false;
			if (go.activeInHierarchy)
			{
				foreach (MonoBehaviour m in go.komponente.OfType<MonoBehaviour>().ToList())
				{
					MethodInfo mi = m.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.FirstOrDefault(x => x.Name == metod && x.GetParameters().Length == (saVrednoscu ? 1 : 0));
					if (mi == null) continue;
					primljeno = true;
					Izvrsi(m, mi, saVrednoscu ? new[] { vrednost } : null);
				}
			}
			if (!primljeno && opcije == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + metod + " has no receiver!");
		}

		internal static Object Kopiraj(Object original)
		{
			GameObject go = original as GameObject;
			if (go == null) throw new NotSupportedException("Instantiate stand-in copies GameObjects only");
			GameObject kopija = KopirajObjekat(go, null);
			kopija.name = go.name + "(Clone)";
			return kopija;
		}

		static GameObject KopirajObjekat(GameObject go, Transform roditelj)
		{
			GameObject kopija = new GameObject(go.name);
			kopija.aktivan = go.aktivan;
			kopija.transform.position = go.transform.position;
			kopija.transform.rotation = go.transform.rotation;
			kopija.transform.localScale = go.transform.localScale;
			kopija.transform.parent = roditelj;
			// Components are copied field by field, so references to objects and lists are shared
			// with the original rather than remapped to the copy as Unity's Instantiate does.
			MethodInfo klon = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in go.komponente.Where(c => !(c is Transform)))
			{
				Component nova = (Component)klon.Invoke(c, null);
				nova.gameObject = kopija;
				MonoBehaviour mb = nova as MonoBehaviour;
				if (mb != null) mb.pokrenut = false;
				kopija.komponente.Add(nova);
			}
			foreach (Transform dete in go.transform.deca.ToList()) KopirajObjekat(dete.gameObject, kopija.transform);
			return kopija;
		}

		static readonly HashSet<GameObject> zadrzani = new HashSet<GameObject>();

		internal static void Zadrzi(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			zadrzani.Add(go);
		}

		internal static void Unisti(Object o)
		{
			Component c = o as Component;
			// Destruction takes effect at once, where Unity destroys the object after the current
			// Update loop.
			if (c != null) { c.unisten = true; c.gameObject.komponente.Remove(c); return; }
			GameObject go = (GameObject)o;
			go.unisten = true;
			foreach (Transform dete in go.transform.deca) Unisti(dete.gameObject);
			ZaustaviNeaktivne();
		}

		public static void ZatraziScenu(object scena) { zahtevScene = scena; }
		public static void NaKrajuKadra(Action a) { naKrajuKadra.Add(a); }

		/// <summary>Builds scene i of the current game, keeping what DontDestroyOnLoad kept.</summary>
		public static void UcitajScenu(int i)
		{
			foreach (GameObject go in objekti.ToList())
			{
				GameObject koren = go;
				while (koren.transform.parent != null) koren = koren.transform.parent.gameObject;
				if (!zadrzani.Contains(koren)) { go.unisten = true; }
			}
			objekti.RemoveAll(o => o.unisten);
			korutine.RemoveAll(k => k.vlasnik.gameObject.unisten);
			Camera.glavna = null;
			Telefon.Primaoci.Clear();
			TrenutnaScena = i;
			Scene[i].Value();
		}

		static void UcitajSada()
		{
			object z = zahtevScene;
			zahtevScene = null;
			int i = z is int ? (int)z : Scene.FindIndex(s => s.Key == (string)z);
			if (i < 0 || i >= Scene.Count) { Debug.LogError("Level '" + z + "' couldn't be loaded"); return; }
			UcitajScenu(i);
		}

	}
}
