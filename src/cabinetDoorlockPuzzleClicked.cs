/*
 * A click opens the cabinet lock close-up: it plays a tap, shows the zoom backdrop and the puzzle,
 * and calls `collidersManager.disableCol`.
 */
using UnityEngine;

public class cabinetDoorlockPuzzleClicked : MonoBehaviour {
	public GameObject zoomBG;
	public GameObject cabinetPuzzleZoom;
	public AudioSource tapAudio;
	GameObject[] colliderOff;

	public void OnMouseDown(){		
			tapAudio.Play ();
			zoomBG.SetActive (true);
			cabinetPuzzleZoom.SetActive (true);
			collidersManager.disableCol ();
	}
}
