/*
 * Every click plays the open sound. With exactly four "not_selected" objects, an item tagged
 * "paperclip_selected" and no zoom view open, the paperclip slot is cleared and retagged, the open
 * safe is shown and the closed safe destroyed. Otherwise, when no zoom view is open, clicks
 * alternate between the language-file lines at indices 74 and 75 with a locked sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class safeClosedClicked : MonoBehaviour {

	public Text newText;
	int changeString = 0;
	public GameObject textBG;
	public AudioSource lockedSound;
	int beenClick = 0;
	/// <summary>
	/// Recomputed on every click by counting, and zero when no object carries the tag.
	/// </summary>
	int count;
	public GameObject safeclose;
	public GameObject safeopen;
	GameObject paperclip;
	Image paperclipImage;
	public AudioSource openAudio;

	public void OnMouseDown() {
		openAudio.Play ();
		counting ();
		if (count == 4 && GameObject.FindWithTag ("paperclip_selected") && !GameObject.FindWithTag("zoom bg")) {
			paperclip = GameObject.FindWithTag ("paperclip_selected");
			paperclipImage = paperclip.GetComponent<Image> ();
			// Alpha 0 hides the emptied slot image while its sprite is cleared.
			paperclipImage.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
			paperclipImage.sprite = null;
			paperclipImage.tag = "not_selected";
			safeopen.SetActive (true);
			// safeclose is destroyed rather than deactivated, so the closed safe cannot be shown
			// again.
			Destroy (safeclose);
		} 

		else if(beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
			if (changeString == 0) {
				beenClick = 1;
				var linesInFile = languageChange.TextFile.text.Split ('\n');
				newText.text = linesInFile [74];
				lockedSound.Play ();
				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 1;
				beenClick = 0;
			} else if (changeString == 1) {
				beenClick = 1;
				var linesInFile = languageChange.TextFile.text.Split ('\n');
				newText.text = linesInFile [75];
				lockedSound.Play ();
				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 0;
				beenClick = 0;
			}
		}
	}

	void counting() {
		if (GameObject.FindWithTag ("not_selected")) {
			count = GameObject.FindGameObjectsWithTag ("not_selected").Length;
		} else {
			count = 0;
		}
	}
}
