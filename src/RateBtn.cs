/*
 * A tap plays the sound, then a coroutine opens the store page one second later.
 */
using UnityEngine;
using System.Collections;

public class RateBtn : MonoBehaviour {

	
	public AudioSource tapSound;
	
	public Animator hourglass;

	void OnMouseDown(){

		tapSound.Play();

		StartCoroutine(Task());
	}

	IEnumerator Task(){
		//waits a bit and then opens google play 
		yield return new WaitForSeconds (1);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER");
		yield return new WaitForSeconds (1f);
		// Hides the hourglass one second after the page opens.
		hourglass.gameObject.SetActive (false);
	}
}
