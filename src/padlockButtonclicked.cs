/*
 * Each click plays the tap sound, then turns this button's first child on or off and retags the
 * button clicked or unclicked to match.
 */
using UnityEngine;

public class padlockButtonclicked : MonoBehaviour {
	
	public AudioSource tapAudio;	
	
	void OnMouseDown(){
		
		tapAudio.Play ();	
		
		// GetChild(0) needs at least one child, and both tags must exist in the project's tag
		// list.
		if (transform.GetChild(0).gameObject.activeSelf == true){
		transform.GetChild(0).gameObject.SetActive(false);
		this.gameObject.tag = "unclicked";
		} else if (transform.GetChild(0).gameObject.activeSelf == false){
			transform.GetChild(0).gameObject.SetActive(true);
			this.gameObject.tag = "clicked";			
		}
	}
}
