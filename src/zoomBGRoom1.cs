/*
 * A click on the zoom backdrop, while an object tagged "zoom bg" is active, plays a tap and
 * re-enables the BoxCollider2D on every "colroom1" object. If Keypad1 is showing, the backdrop and
 * the keypad are hidden first.
 */
using UnityEngine;
using UnityEngine.UI;
public class zoomBGRoom1 : MonoBehaviour {
	public GameObject text;
	public GameObject textBG;
	public Image slot1;
	public Image slot2;
	public Image slot3;
	public Image slot4;
	public Image slot5;
	public float alpha = 255f;
	GameObject[] colliderOn;

	public AudioSource tapSound;
	void OnMouseDown(){
		if(GameObject.FindWithTag("zoom bg")){
			tapSound.Play ();
			if (gameObject.activeSelf) {
				if(GameObject.Find("Keypad1")){
					gameObject.SetActive (false);
					GameObject.Find ("Keypad1").SetActive (false);
				}
			}
			colliderOn = GameObject.FindGameObjectsWithTag ("colroom1");
			foreach (GameObject col in colliderOn) {
				col.GetComponent<BoxCollider2D> ().enabled = true;
			}
		}
	}


}
