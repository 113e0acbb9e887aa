/*
 * Handles using a selected inventory item on this spot. With exactly four "not_selected" objects
 * and one tagged "paperclip_selected", it plays a success sound, lights the combine icon for four
 * seconds and empties that slot back to "not_selected". It then swaps the closed safe for the open
 * one and disables every collider tagged "colliderCommonArea". Any other click plays a failure
 * sound and shows a fixed message whose background is hidden after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class puzzleCommonRoom : MonoBehaviour {

	int count;
	public AudioSource clickCombineOk;
	public AudioSource clickCombineNo;
	public Text newText;
	public GameObject textBG;
	public Image puzzleImage;
	GameObject paperclip;
	Image paperclipImage;
	public GameObject safeclose;
	public GameObject safeopen;
	GameObject[] colliderOff;

	void OnMouseDown () {
		counting ();
		if (count == 4 && GameObject.FindWithTag ("paperclip_selected")) {
			Debug.Log ("found paperclip");
			clickCombineOk.Play ();
			puzzleImageChange ();
			// The paperclip is looked up before its tag changes, because once it is retagged it no
			// longer matches.
			paperclip = GameObject.FindWithTag ("paperclip_selected");
			paperclipImage = paperclip.GetComponent<Image>();
			paperclipImage.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
			paperclipImage.sprite = null;
			paperclipImage.tag = "not_selected";
			safeclose.SetActive (false);
			safeopen.SetActive (true);
			disableCollider();
		} else {
			clickCombineNo.Play ();
			textBG.SetActive (true);
			newText.gameObject.SetActive (true);
			// This message is hard-coded rather than read from the language file.
			newText.text = "Nothing to combine here.";
			StartCoroutine (noCombine ());
		}
	}

	void counting() {
		if (GameObject.FindWithTag ("not_selected")) {
			count = GameObject.FindGameObjectsWithTag ("not_selected").Length;
			Debug.Log (count);
		} else {
			count = 0;
			Debug.Log (count);
		}
	}

	IEnumerator noCombine () {
		yield return new WaitForSeconds (3);
		textBG.SetActive (false);
		// Only the background is hidden; the text object stays active with null text.
		newText.text = null;
	}

	void puzzleImageChange() {
		puzzleImage.sprite = Resources.Load<Sprite> ("ui_combine_on");
		// wait4 restores the "ui_combine_icon" sprite four seconds later.
		StartCoroutine (wait4());
	}

	IEnumerator wait4 () {
		yield return new WaitForSeconds(4);
		puzzleImage.sprite = Resources.Load<Sprite> ("ui_combine_icon");
	}

	void disableCollider() {
		colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
		foreach (GameObject collider in colliderOff) {
			// Each tagged object must carry a BoxCollider2D, or this access throws.
			collider.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
}
