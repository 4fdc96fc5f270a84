// The start's scene builders share these: objects, buttons with colliders, and filling a script's
// inspector fields by name, as a scene asset would hold them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Igra
{
	static class Gradnja
	{
		/// <summary>An object at (x, y, z); with a collider it can be touched.</summary>
		public static GameObject O(string ime, GameObject roditelj = null, float x = 0, float y = 0, float z = 0,
			bool sudar = false, float sx = 1, float sy = 1, bool aktivan = true)
		{
			GameObject go = new GameObject(ime);
			go.transform.position = new Vector3(x, y, z);
			go.transform.localScale = new Vector3(sx, sy, 1);
			if (roditelj != null) go.transform.parent = roditelj.transform;
			if (sudar) go.AddComponent<BoxCollider>();
			go.SetActive(aktivan);
			return go;
		}

		/// <summary>A backing over the whole screen (the camera's 15.36 x 25.6 view) that takes the touches behind it.</summary>
		public static GameObject Pozadina(string ime, GameObject roditelj = null, float z = 5)
		{
			return O(ime, roditelj, 0, 0, z, true, 15.36f, 25.6f);
		}

		/// <summary>A button: in front at z -5 unless told otherwise, with a collider.</summary>
		public static GameObject D(string ime, GameObject roditelj, float x, float y, float sx = 2, float sy = 1.5f, float z = -5)
		{
			return O(ime, roditelj, x, y, z, true, sx, sy);
		}

		/// <summary>An object with a TextMesh.</summary>
		public static TextMesh T(string ime, GameObject roditelj = null, float x = 0, float y = 0, string tekst = "")
		{
			TextMesh t = O(ime, roditelj, x, y, -4).AddComponent<TextMesh>();
			t.text = tekst;
			return t;
		}

		public static Material M(string ime) { return new Material { name = ime }; }

		/// <summary>A prefab: an object that is not in the scene.</summary>
		public static GameObject Prefab(string ime)
		{
			GameObject go = new GameObject(ime);
			go.prefab = true;
			return go;
		}

		/// <summary>
		/// Fills the script's fields that are still empty: an object of the field's name (made under
		/// roditelj when the scene has none), a TextMesh, sound or particle object, or a material.
		/// </summary>
		public static T Popuni<T>(T skripta, GameObject roditelj = null) where T : MonoBehaviour
		{
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(skripta) != null) continue;
				Type t = f.FieldType;
				if (t == typeof(GameObject)) f.SetValue(skripta, Domacin.Nadji(f.Name) ?? O(f.Name, roditelj));
				else if (t == typeof(Transform)) f.SetValue(skripta, (Domacin.Nadji(f.Name) ?? O(f.Name, roditelj)).transform);
				else if (t == typeof(Material)) f.SetValue(skripta, M(f.Name));
				else if (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t))
					f.SetValue(skripta, (Domacin.Nadji(f.Name) ?? O(f.Name, roditelj, 0, 0, -4)).GetComponent(t));
				else if (t == typeof(Texture2D)) f.SetValue(skripta, new Texture2D { name = f.Name });
			}
			return skripta;
		}
	}
}
