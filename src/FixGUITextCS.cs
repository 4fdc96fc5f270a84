/*
 * On start, writes the text field, run through ArabicFixer with both flags, into the GUIText.
 */
using UnityEngine;

public class FixGUITextCS : MonoBehaviour {

	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;

	void Start () {
		gameObject.guiText.text = ArabicSupport.ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}

	void Update () {
	}
}
