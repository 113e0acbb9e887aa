using UnityEngine;
using UnityEngine.UI;

public class cabinetDoorClosedClicked : MonoBehaviour {
	public Text newText;
	int changeString = 0;
	public GameObject textBG;
	public AudioSource clickSound;
	int beenClick;

	/// <summary>
	/// Each tap alternates between lines 61 and 62. Taps are ignored while a zoom overlay is open.
	/// </summary>
	public void OnMouseDown(){
		if (beenClick == 0 && !GameObject.FindWithTag ("zoom bg")) {
			if (changeString == 0) {
				beenClick = 1;
				var txt = languageChange.TextFile.text;
				var _split = txt.Split ('\n');
				newText.text = _split[61];
				clickSound.Play ();

				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 1;
				// beenClick returns to 0 in the same call, so it never blocks the next tap.
				beenClick = 0;
			} else if (changeString == 1) {
				beenClick = 1;
				var txt = languageChange.TextFile.text;
				var _split = txt.Split ('\n');
				newText.text = _split[62];
				clickSound.Play ();

				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 0;
				beenClick = 0;
			}
		}
	}
}
