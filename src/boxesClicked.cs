using UnityEngine;
using UnityEngine.UI;

public class boxesClicked : MonoBehaviour {
	public Text newText;
	public GameObject textBG;
	public AudioSource tapSound;

	/// <summary>
	/// Hints come from the localized text split on '\n'. Index 63 is the 64th line, so the file
	/// needs at least 64 lines.
	/// </summary>
	public void OnMouseDown(){
		if (!GameObject.FindGameObjectWithTag("zoom bg")) {
			tapSound.Play ();
			newText.gameObject.SetActive (true);
			var txt = languageChange.TextFile.text;
			var _split = txt.Split ('\n');
			newText.text = _split[63];
			textBG.SetActive (true);
		}
	}
}
