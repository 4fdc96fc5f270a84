// Stand-in for the Unity engine (UnityEngine): the screen, the orthographic camera, touches and keys,
// and ray and sphere tests against box colliders.
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Escape is the only key GetKeyUp can report, and nazad stays true until Ocisti runs, whereas
	/// Unity's GetKeyUp is true only in the frame the key is released.
	/// </summary>
	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// A tap is a press frame and a release frame of one finger at one screen point; Prsti puts several
	/// fingers in one frame. The mouse follows the first finger, as on a phone.
	/// </summary>
	public static class Input
	{
		static bool nazad;
		static Vector3 tacka;
		static Touch[] prsti = new Touch[0];

		public static void Pritisni(Vector3 t) { Prsti(Prst(TouchPhase.Began, t)); tacka = t; }
		public static void Pusti(Vector3 t) { Prsti(Prst(TouchPhase.Ended, t)); tacka = t; }
		public static void Prsti(params Touch[] t) { prsti = t; tacka = t[0].position; }
		public static Touch Prst(TouchPhase faza, Vector3 t) { return new Touch { phase = faza, position = new Vector2(t.x, t.y) }; }
		public static void Nazad() { nazad = true; }
		internal static void Ocisti() { nazad = false; prsti = new Touch[0]; }

		static bool Prvi(TouchPhase faza) { return prsti.Length > 0 && prsti[0].phase == faza; }
		public static Vector3 mousePosition { get { return tacka; } }
		public static bool GetMouseButtonDown(int dugme) { return dugme == 0 && Prvi(TouchPhase.Began); }
		public static bool GetMouseButtonUp(int dugme) { return dugme == 0 && Prvi(TouchPhase.Ended); }
		public static bool GetKeyUp(KeyCode k) { return k == KeyCode.Escape && nazad; }
		public static int touchCount { get { return prsti.Length; } }
		public static Touch GetTouch(int i) { return prsti[i]; }
		public static Touch[] touches { get { return prsti; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800 here, whereas Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	/// <summary>Orthographic at (0,0,-10), looking along +z; orthographicSize is half the screen height.</summary>
	public class Camera : Behaviour
	{
		internal static Camera glavna;
		public float orthographicSize = 12.8f;

		public static Camera main
		{
			get
			{
				// Unity returns null when no enabled camera is tagged MainCamera, while this stub
				// creates one at (0,0,-10) on first use.
				if (glavna == null)
				{
					GameObject go = new GameObject("Main Camera");
					go.transform.position = new Vector3(0, 0, -10);
					glavna = go.AddComponent<Camera>();
				}
				return glavna;
			}
		}
		public static Camera mainCamera { get { return main; } }

		float Jedinica { get { return Screen.height / (2 * orthographicSize); } }

		public Vector3 ScreenToWorldPoint(Vector3 t)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (t.x - Screen.width / 2f) / Jedinica, c.y + (t.y - Screen.height / 2f) / Jedinica, c.z + t.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * Jedinica + Screen.width / 2f, (p.y - c.y) * Jedinica + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 t)
		{
			Vector3 p = ScreenToWorldPoint(new Vector3(t.x, t.y, 0));
			return new Ray { origin = p, direction = Vector3.forward };
		}
	}

	public static class Physics
	{
		static void Kutija(Collider c, out Vector3 min, out Vector3 max)
		{
			Vector3 p = c.transform.position, s = c.transform.localScale;
			Vector3 pola = new Vector3(Mathf.Abs(s.x) / 2, Mathf.Abs(s.y) / 2, Mathf.Abs(s.z) / 2);
			min = p - pola; max = p + pola;
		}

		/// <summary>The colliders of the active objects.</summary>
		static System.Collections.Generic.IEnumerable<Collider> Sudari()
		{
			return Motor.Objekti().Where(o => o.activeInHierarchy).SelectMany(o => o.komponente.OfType<Collider>());
		}

		/// <summary>The nearest active box that holds the ray (straight along +z) within distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			// The ray's direction is ignored and boxes come from position and localScale alone.
			// Unity follows ray.direction, uses each collider's own shape and misses colliders
			// that contain the origin, which here hit at distance 0.
			hit = new RaycastHit();
			float najblize = float.MaxValue;
			foreach (Collider c in Sudari())
			{
				Vector3 min, max;
				Kutija(c, out min, out max);
				if (ray.origin.x < min.x || ray.origin.x > max.x || ray.origin.y < min.y || ray.origin.y > max.y) continue;
				float d = min.z - ray.origin.z;
				if (max.z < ray.origin.z || d > distance) continue;
				if (d < 0) d = 0;
				if (d < najblize) { najblize = d; hit.transform = c.transform; hit.distance = d; }
			}
			return hit.transform != null;
		}

		public static bool CheckSphere(Vector3 centar, float radius)
		{
			foreach (Collider c in Sudari())
			{
				Vector3 min, max;
				Kutija(c, out min, out max);
				float dx = System.Math.Max(min.x - centar.x, System.Math.Max(0, centar.x - max.x));
				float dy = System.Math.Max(min.y - centar.y, System.Math.Max(0, centar.y - max.y));
				float dz = System.Math.Max(min.z - centar.z, System.Math.Max(0, centar.z - max.z));
				if (dx * dx + dy * dy + dz * dz <= radius * radius) return true;
			}
			return false;
		}
	}
}
