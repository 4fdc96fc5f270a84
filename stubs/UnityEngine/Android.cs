// Stand-in for the Unity engine's Android bridge (AndroidJavaClass, AndroidJavaObject) and the Android side
// the scripts reach through AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").
// Every Call prints "Android: Method(args)". The network checks answer "ima"/"nema" from the host's
// setting, the purchase always answers unpaid; the answers come with UnitySendMessage to the object and
// method that the running scene names, at the start of the next frame as from the phone.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public void Call(string metod, params object[] args)
		{
			Debug.Log("Android: " + metod + "(" + string.Join(", ", args.Select(a => a == null ? "" : a.ToString())) + ")");
			Telefon.Odgovori(metod);
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string ime) { }
		public T GetStatic<T>(string polje) where T : AndroidJavaObject, new() { return new T(); }
	}

	/// <summary>The phone: its network setting and the receivers of its answers in the running scene.</summary>
	public static class Telefon
	{
		public static bool ImaNet;
		/// <summary>Android method -> (object, method) that its answer is sent to; set by the scene.</summary>
		public static readonly Dictionary<string, KeyValuePair<string, string>> Primaoci = new Dictionary<string, KeyValuePair<string, string>>();

		internal static void Odgovori(string metod)
		{
			if (!Primaoci.ContainsKey(metod)) return;
			KeyValuePair<string, string> p = Primaoci[metod];
			if (metod == "KlikNaKupi") UnitySendMessage(p.Key, "Greska", "");
			else if (metod.StartsWith("ProveriNet")) UnitySendMessage(p.Key, p.Value, ImaNet ? "ima" : "nema");
		}

		/// <summary>A paid answer to the purchase: only a test calls this, nothing in the start or its commands.</summary>
		public static void OdgovoriKupljeno()
		{
			UnitySendMessage(Primaoci["KlikNaKupi"].Key, "Kupljeno", "");
		}

		public static void UnitySendMessage(string objekat, string metod, string tekst)
		{
			Motor.NaPocetkuKadra(() =>
			{
				GameObject go = GameObject.Find(objekat);
				if (go == null) Debug.LogError("UnitySendMessage: no object " + objekat);
				else go.SendMessage(metod, tekst);
			});
		}
	}
}
