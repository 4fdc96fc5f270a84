using UnityEngine;

using ArabicSupport;

public class Polje : MonoBehaviour {
	/// <summary>
	/// Static, so every Polje shares one value, and it outlives scene reloads.
	/// </summary>
	public static int Stanje = 0;//0 Pocetak;1Igrac1;2 Igrac2;3Winner
	public int BrojPolja;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
