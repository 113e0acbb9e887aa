/*
 * A click counts the objects tagged "not_selected". If there are exactly four, an item is tagged
 * "ladder_selected" and no zoom view is open, that slot is emptied and retagged "not_selected".
 * The invisible placeholder is then destroyed, and the ladder appears and plays its animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class inviLadderClicked : MonoBehaviour {

	int count;
	public AudioSource tapAudio;
	GameObject ladder;
	Image ladderImage;
	public GameObject _ladder;
	public Animator ladderAnim;
	public GameObject inviLadder;

	public void OnMouseDown () {
		counting ();
		// Any count other than exactly four makes the click do nothing.
		if (count == 4 && GameObject.FindWithTag ("ladder_selected") && !GameObject.FindWithTag("zoom bg")) {
			tapAudio.Play ();
			ladder = GameObject.FindWithTag ("ladder_selected");
			ladderImage = ladder.GetComponent<Image>();
			ladderImage.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
			ladderImage.sprite = null;
            Destroy(inviLadder);
			ladderImage.tag = "not_selected";
			_ladder.SetActive (true);
			ladderAnim.Play ("ladderAnim");
		}
	}

	void counting() {
		// count is zero when no object carries the tag.
		if (GameObject.FindWithTag ("not_selected")) {
			count = GameObject.FindGameObjectsWithTag ("not_selected").Length;
		} else {
			count = 0;
			Debug.Log (count);
		}
	}
}
