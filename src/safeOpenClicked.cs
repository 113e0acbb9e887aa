/*
 * With no zoom view active, a click shows the background and the safe zoom. It also shows the usb
 * and bulb objects if they still exist and disables the common-area colliders.
 */
using UnityEngine;

public class safeOpenClicked : MonoBehaviour {

	public GameObject bg;
	public GameObject safeZoom;
	public GameObject usb;
	public GameObject bulb;
	public AudioSource tapSound;
	int beenClick = 0;
	GameObject[] colliderOff;

	void OnMouseDown() {
		if (beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
			tapSound.Play ();
			beenClick = 1;
			bg.SetActive (true);
			safeZoom.SetActive (true);
			// In Unity a destroyed object compares equal to null, so items already removed are
			// skipped.
			if (usb!=null) {
				usb.SetActive (true);
			}
			if (bulb!=null) {
				bulb.SetActive (true);
			}
			beenClick = 0;
			colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
			foreach (GameObject collider in colliderOff) {
				collider.GetComponent<BoxCollider2D>().enabled = false;
			}
		}
	}
}
