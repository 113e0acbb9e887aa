/*
 * When no zoom view is open, each click plays a sound, shows the message box and alternates its
 * text between the language-file lines at indices 76 and 77.
 */
using UnityEngine;
using UnityEngine.UI;

public class eightClicked : MonoBehaviour {

	public Text newText;
	/// <summary>
	/// 0 selects the line at index 76 on the next click and 1 selects index 77, and each click
	/// flips the value.
	/// </summary>
	int changeString = 0;
	public GameObject textBG;
	public AudioSource clickSound;
	/// <summary>
	/// Set and cleared within the same call, so it never blocks a click.
	/// </summary>
	int beenClick = 0;

	public void OnMouseDown() {
		if(beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
			if (changeString == 0) {
				beenClick = 1;
				var linesInFile = languageChange.TextFile.text.Split ('\n');
				newText.text = linesInFile [76];	
				clickSound.Play ();
				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 1;
				beenClick = 0;
			} else if (changeString == 1) {
				beenClick = 1;
				var linesInFile = languageChange.TextFile.text.Split ('\n');
				newText.text = linesInFile [77];
				clickSound.Play ();
				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 0;
				beenClick = 0;
			}
		}
	}
}
