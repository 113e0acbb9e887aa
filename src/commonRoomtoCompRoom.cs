/*
 * A click hides any open message and shows a rewarded ad on the first click only. It then plays
 * footsteps and a fade, and after 0.5 seconds swaps the common room for the computer room. Nothing
 * guards against repeated clicks, so each click starts another transition.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class commonRoomtoCompRoom : MonoBehaviour {

	public GameObject commonRoom;
	public GameObject compRoom;
	public AudioSource footstep;
	public Text _text;
	public GameObject textBG;
	public Animator fadeToBlack;
    bool isloaded = false;

	public void OnMouseDown() {
		// Closing the message first keeps this room's text from showing over the next room.
		if (_text.gameObject.activeSelf) {
			textBG.SetActive (false);
			_text.gameObject.SetActive (false);
		}
        if(!isloaded)
        {
            adManager.ShowRewarded();
        }
        isloaded = true;
        StartCoroutine (changeRoom ());
	}

	IEnumerator changeRoom() {
		footstep.Play ();
		fadeToBlack.Play ("fade");
		yield return new WaitForSeconds (0.5f);
		commonRoom.SetActive (false);
		compRoom.SetActive (true);
	}
}
