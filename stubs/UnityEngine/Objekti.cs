// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, only the members
// that the scripts in src/ call. Nothing is rendered; see Motor.cs for frames and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string ime = "";
		internal bool unisten;
		public virtual string name { get { return ime; } set { ime = value; } }

		public static Object Instantiate(Object original) { return Motor.Kopiraj(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object kopija = Motor.Kopiraj(original);
			GameObject go = kopija as GameObject;
			if (go != null) { go.transform.position = position; go.transform.rotation = rotation; }
			return kopija;
		}
		public static void Destroy(Object o) { Motor.Unisti(o); }
		public static void DontDestroyOnLoad(Object o) { Motor.Zadrzi(o); }
		public static Object FindObjectOfType(Type tip)
		{
			// Only MonoBehaviours are searched, and behaviours on inactive objects can be
			// returned, while Unity's FindObjectOfType also finds built-in components and skips
			// inactive objects.
			return Motor.Ponasanja().FirstOrDefault(p => tip.IsInstanceOfType(p));
		}
		/// <summary>
		/// Unity's ToString adds the type in parentheses after the name; here only the name is
		/// returned.
		/// </summary>
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> komponente = new List<Component>();
		internal bool aktivan = true;
		internal bool prefab;
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string ime)
		{
			name = ime;
			transform = new Transform();
			transform.gameObject = this;
			komponente.Add(transform);
			Motor.Registruj(this);
		}

		public bool activeSelf { get { return aktivan; } }
		public bool activeInHierarchy
		{
			get { return aktivan && !prefab && !unisten && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool vrednost)
		{
			aktivan = vrednost;
			if (!vrednost) Motor.ZaustaviNeaktivne();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : class
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type tip)
		{
			Component c = komponente.FirstOrDefault(k => tip.IsInstanceOfType(k) && !k.unisten);
			// Built-in components that a scene would carry are made on first use; a MonoBehaviour never is.
			if (c == null && Motor.Ugradjene.Contains(tip)) c = AddComponent(tip);
			return c;
		}

		public Component GetComponent(string tip)
		{
			Type t = Motor.Ugradjene.FirstOrDefault(u => u.Name == tip)
				?? komponente.Select(k => k.GetType()).FirstOrDefault(k => k.Name == tip);
			return t == null ? null : GetComponent(t);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type tip)
		{
			Component c = (Component)Activator.CreateInstance(tip, true);
			c.gameObject = this;
			// As after scene loading, public fields that the scene leaves unset hold empty values.
			foreach (FieldInfo f in tip.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(string)) f.SetValue(c, string.Empty);
			}
			komponente.Add(c);
			return c;
		}

		/// <summary>
		/// Only an exact name is matched; a slash path, which Unity's GameObject.Find follows
		/// through the hierarchy, matches nothing.
		/// </summary>
		public static GameObject Find(string ime) { return Motor.Nadji(ime); }

		public void SendMessage(string metod) { Motor.Posalji(this, metod, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string metod, object vrednost) { Motor.Posalji(this, metod, vrednost, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string metod, SendMessageOptions opcije) { Motor.Posalji(this, metod, null, false, opcije); }
		public void SendMessage(string metod, object vrednost, SendMessageOptions opcije) { Motor.Posalji(this, metod, vrednost, true, opcije); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string tip) { return gameObject.GetComponent(tip); }
	}

	public sealed class Transform : Component
	{
		/// <summary>
		/// Position is stored per object, not relative to the parent, so moving a parent leaves its
		/// children where they are, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform roditelj;
		internal readonly List<Transform> deca = new List<Transform>();

		public Transform parent
		{
			get { return roditelj; }
			set
			{
				if (roditelj != null) roditelj.deca.Remove(this);
				roditelj = value;
				if (value != null) value.deca.Add(this);
			}
		}
		public int childCount { get { return deca.Count; } }
		public Transform GetChild(int i) { return deca[i]; }
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator postupak;
		internal MonoBehaviour vlasnik;
		internal object ceka;
		internal double budiU;
		internal int kadar;
		internal bool gotova;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool pokrenut;

		public Coroutine StartCoroutine(IEnumerator postupak) { return Motor.PokreniKorutinu(this, postupak); }

		public Coroutine StartCoroutine(string ime)
		{
			MethodInfo m = GetType().GetMethod(ime, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
	}
}
