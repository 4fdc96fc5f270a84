// Stand-in for the Unity engine (UnityEngine): the built-in components and assets that the scripts use.
// Nothing is drawn or played; missing art and animation clips are blank placeholders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class TextAsset : Object
	{
		public string text = "";
		public override string ToString() { return text; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material izvor) { name = izvor.name; color = izvor.color; mainTexture = izvor.mainTexture; }
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material materijal;
		public Material material
		{
			get { if (materijal == null) materijal = new Material { name = name }; return materijal; }
			set { materijal = value; }
		}
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Bounds bounds { get { return new Bounds { size = transform.localScale }; } }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4 }

	public class AnimationState
	{
		public float speed = 1f;
		public float normalizedTime;
		public WrapMode wrapMode = WrapMode.Once;
	}

	/// <summary>Clips are blank placeholders: Play only records the clip's name.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> stanja = new Dictionary<string, AnimationState>();
		public string pustena;
		public AnimationState this[string ime]
		{
			get { if (!stanja.ContainsKey(ime)) stanja[ime] = new AnimationState(); return stanja[ime]; }
		}
		public bool Play(string ime) { pustena = ime; return true; }
		public void Stop() { pustena = null; }
	}

	public enum TextAlignment { Left, Center, Right }

	public class TextMesh : Component
	{
		public string text = "";
		public TextAlignment alignment;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Mesh : Object
	{
		public Vector2[] uv = new Vector2[0];
	}

	public class MeshFilter : Component
	{
		Mesh m;
		public Mesh mesh { get { if (m == null) m = new Mesh(); return m; } set { m = value; } }
	}

	public class AudioSource : Behaviour
	{
		public void Play() { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class ParticleSystem : Component
	{
		public void Emit(int broj) { }
	}

	public class Collider : Component { }

	/// <summary>A box centred on the object, its size the object's localScale; rotation is ignored.</summary>
	public class BoxCollider : Collider { }
}
