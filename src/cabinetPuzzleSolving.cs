using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class cabinetPuzzleSolving : MonoBehaviour {
	public SpriteRenderer one;
	public SpriteRenderer two;
	public SpriteRenderer three;
	public SpriteRenderer four;
	public SpriteRenderer five;
	int count;
	bool check = false;
	public GameObject openCabinetDoor;
	public AudioSource unlockedCabinetAudio;
	public GameObject closedCabinetDoor;
	public GameObject cabinetPuzzle;
	public Text newText;
	public GameObject textBG;
	public GameObject _string;
	public BoxCollider2D oneBox;
	public BoxCollider2D twoBox;
	public BoxCollider2D threeBox;
	public BoxCollider2D fourBox;
	public BoxCollider2D fiveBox;

	void Update () {
		if (count != 5 && !check) {
			counting ();
			// Switches one and four count in either middle sprite. So middle_down, top, top,
			// middle_up, bottom scores 5.
			if (count == 5) {
				oneBox.enabled = false;
				twoBox.enabled = false;
				threeBox.enabled = false;
				fourBox.enabled = false;
				fiveBox.enabled = false;
				textBG.SetActive (true);
				newText.gameObject.SetActive (true);
				var txt = languageChange.TextFile.text;
				var _split = txt.Split ('\n');
				newText.text = _split[64];
				unlockedCabinetAudio.Play ();
				openCabinetDoor.SetActive (true);
				StartCoroutine (task ());
				Destroy (closedCabinetDoor);
				Destroy (cabinetPuzzle);
				_string.SetActive (true);
				count = 0;
				check = true;
			}
			// The tally is reset every frame, so each frame counts from zero instead of adding to
			// the last total.
			count = 0;
		}
	}
	void counting(){
		if(one.sprite.name == "switch_middle_down" || one.sprite.name == "switch_middle_up"){
			count++;
		}
		if(two.sprite.name == "switch_top"){
			count++;
		}
		if(three.sprite.name == "switch_top"){
			count++;
		}
		if(four.sprite.name == "switch_middle_down" || four.sprite.name == "switch_middle_up"){
			count++;
		}
		if(five.sprite.name == "switch_bottom"){
			count++;
		}
	}

	/// <summary>
	/// Running this as a coroutine lets the open door and message stay in view for a second before
	/// the zoom view closes.
	/// </summary>
	IEnumerator task(){
		yield return new WaitForSeconds (1);
		collidersManager.enableCol ();
		GameObject.FindWithTag ("zoom bg").SetActive (false);
		Destroy (GameObject.Find ("cabinet_puzzle_zoom"));
	}
}
