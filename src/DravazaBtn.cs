using UnityEngine;
using System.Collections;

public class DravazaBtn : MonoBehaviour {

	
	public AudioSource tapSound;
	
	public Animator hourglass;

	void OnMouseDown(){

		tapSound.Play();
		
		StartCoroutine(Task());
	}

	IEnumerator Task(){
		//wait a mit and then opens the editor's website
		yield return new WaitForSeconds (1);
		Application.OpenURL ("http://www.gamemaker.example/");
		yield return new WaitForSeconds (1f);
		// Hides the hourglass a second after the link opens; each tap repeats it.
		hourglass.gameObject.SetActive (false);
	}
}
