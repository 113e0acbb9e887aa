/*
 * When no zoom view is open, a click plays a tap and shows the zoom background and the keypad. It
 * also disables the BoxCollider2D on every object tagged "colliderCommonArea", so those objects
 * stop receiving mouse clicks.
 */
using UnityEngine;

public class safeKeypadClicked : MonoBehaviour {

	public GameObject zoomBG;
	public GameObject keypad;
	public AudioSource tapAudio;
	GameObject[] colliderOff;

	public void OnMouseDown() {
		if(!GameObject.FindWithTag("zoom bg")) {
			tapAudio.Play ();
			zoomBG.SetActive(true);
			keypad.SetActive(true);
			colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
			foreach (GameObject collider in colliderOff) {
				collider.GetComponent<BoxCollider2D>().enabled = false;
			}
		}
	}
}
