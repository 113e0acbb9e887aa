/*
 * Lets the player use the selected wrench on a pipe. On click it counts the objects tagged
 * "not_selected". If there are exactly four, no run is in progress and an object is tagged
 * "inventory_wrench_selected", it empties that inventory slot and blocks the Room1 colliders. It
 * then plays the animation and four taps, swaps the pipe for the detached pipe, re-enables the
 * colliders and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class wrenchpuzzle : MonoBehaviour {

	public Image slot1;
	public Image slot2;
	public Image slot3;
	public Image slot4;
	public Image slot5;
	public int count;
	public GameObject cellRoomPipe;
	public GameObject cellRoomPipeDetached;
	public AudioSource tapSound;
	public GameObject _animation;
	public AudioSource _audiotest;
	public AudioSource _pipeOpenSound;
	private int beenClicked;


	GameObject[] colliderOff;
	GameObject[] colliderOn;

	void OnMouseDown (){
		wrench ();
		if(count == 4 && beenClicked == 0 && GameObject.FindWithTag("inventory_wrench_selected")){
			GameObject image = GameObject.FindWithTag("inventory_wrench_selected");

			Image bg = image.GetComponent<Image>();
			// A null sprite plus zero alpha empties the slot visually. Retagging it "not_selected"
			// stops it from matching again and puts it back among the unselected objects.
			bg.sprite = null;
			bg.GetComponent<Image>().color = new Color (1f, 1f, 1f, 0f);
			image.tag = "not_selected";
			// `beenClicked` stays at 1 through the three-second sequence (four 0.5 s waits plus 1
			// s), so repeat clicks cannot start a second run.
			beenClicked = 1;
			colOff ();
			StartCoroutine (PlayAudio());
		}
	}

	void wrench(){
		if(GameObject.FindWithTag("not_selected")){
			count = GameObject.FindGameObjectsWithTag("not_selected").Length;
			Debug.Log(count);
		}else{
			count = 0;
			Debug.Log(count);
		}
	}

	IEnumerator PlayAudio(){
		_animation.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		_audiotest.Play();
		yield return new WaitForSeconds(0.5f);
		_audiotest.Play();
		yield return new WaitForSeconds(0.5f);
		_audiotest.Play();
		yield return new WaitForSeconds(0.5f);
		_audiotest.Play();
		yield return new WaitForSeconds(1f);
		Destroy (_animation);
		beenClicked = 0;
		_pipeOpenSound.Play ();
		cellRoomPipe.SetActive(false);
		cellRoomPipeDetached.SetActive(true);
		colon ();
		Destroy (this.gameObject);
	}

	void colOff(){
		colliderOff = GameObject.FindGameObjectsWithTag ("colroom1");
		foreach (GameObject col in colliderOff) {
			col.GetComponent<BoxCollider2D> ().enabled = false;
		}
	}

	void colon(){
		colliderOn = GameObject.FindGameObjectsWithTag ("colroom1");
		foreach (GameObject col in colliderOn) {
			col.GetComponent<BoxCollider2D> ().enabled = true;
		}
	}
}
