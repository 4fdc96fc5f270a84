/*
 * On start, shows the text field, passed through ArabicFixer with both flags, on the TextMesh.
 */
using UnityEngine;

public class Fix3dTextCS : MonoBehaviour {

	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;

	void Start () {
		gameObject.GetComponent<TextMesh>().text = ArabicSupport.ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}

	void Update () {
	}
}
