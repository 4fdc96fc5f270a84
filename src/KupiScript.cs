/*
 * Handles two string messages: Kupljeno stores an unlocked flag in PlayerPrefs and tells TemeMeni
 * to unlock; Greska does nothing.
 */
using UnityEngine;

public class KupiScript : MonoBehaviour {
 	
    public GameObject TemeMeni;
	
    void Kupljeno(string p) {
        PlayerPrefs.SetString("unlocked", "1");
        TemeMeni.SendMessage("Otkljucaj", SendMessageOptions.DontRequireReceiver);
    }

    void Greska(string p) {
    }
}
