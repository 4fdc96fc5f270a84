/*
 * On start, shows the raw text and its ArabicFixer form, without tashkeel or Hindu digits, in the
 * GUIText.
 */
using UnityEngine;

public class SetArabicTextExample : MonoBehaviour {

	public string text;

	void Start () {
		gameObject.guiText.text = "This sentence (wrong display):\n" + text + "\n\nWill appear correctly as:\n" + ArabicSupport.ArabicFixer.Fix(text, false, false);
	}

	void Update () {
	}
}
