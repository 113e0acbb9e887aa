/*
 * Opens the settings panel from whichever room is showing, and only while no "zoom bg" object is
 * active. The room is identified by looking up a named marker object. The chosen branch hides the
 * hint, inventory slots, settings icon and any open text box, plays the menu sound, shows the
 * panel and slider, and turns off that room's input. Branches are tried in order and only the
 * first match runs, so with no marker found the click does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class settingsScript : MonoBehaviour {
	public GameObject _slider;
	public GameObject _settings;
	public AudioSource menuAudio;
	/// <summary>
	/// This holds whatever the Room1 or Basement branch found by tag, and it is overwritten on each
	/// click.
	/// </summary>
	GameObject[] colliderOff;
	public GameObject slot1;
	public GameObject slot2;
	public GameObject slot3;
	public GameObject slot4;
	public GameObject slot5;
	public GameObject textBG;
	public GameObject _text;
	public GameObject settingsIcon;
	public GameObject closetroom;
	public GameObject exitRoom;
	public GameObject elevatorHolder;
	public GameObject language;
	public GameObject hint;

	public void OnMouseDown(){
		//Room1
		if(!GameObject.FindWithTag("zoom bg") && GameObject.Find("Room1Items")){
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			menuAudio.Play ();
			_settings.SetActive (true);
			_slider.SetActive (true);
			// Every object tagged "colroom1" needs a BoxCollider2D, because the loop calls
			// `enabled` on each object's `GetComponent` result.
			colliderOff = GameObject.FindGameObjectsWithTag ("colroom1");
			foreach (GameObject col in colliderOff) {
				col.GetComponent<BoxCollider2D> ().enabled = false;
			}
			//Basement
		}else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("BasementItems")) {
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			colliderOff = GameObject.FindGameObjectsWithTag ("collider");
			foreach (GameObject col in colliderOff) {
				col.GetComponent<BoxCollider2D> ().enabled = false;
			}
			// The generator uses a PolygonCollider2D, which the tag loop does not cover. Each
			// lookup is guarded, so the branch still finishes when either object is inactive or
			// absent.
			if (GameObject.Find("generator")) {
				GameObject.Find ("generator").GetComponent<PolygonCollider2D> ().enabled = false;
			}
			if (GameObject.Find("generator_broken_hose")) {
				GameObject.Find ("generator_broken_hose").GetComponent<BoxCollider2D> ().enabled = false;
			}
			//Elevator
		}else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("Elevator") && GameObject.Find("StorageRoom")) {
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			collidersManager.disableColElevator ();
		}else if(!GameObject.FindWithTag("zoom bg") && GameObject.Find("Elevator") && !GameObject.Find("down_button_on") && !GameObject.Find("up_button_on")){
			hint.SetActive (false);
			language.SetActive (true);
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			elevatorHolder.SetActive (false);
		//Storageroom
		}else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("StorageRoom")) {
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			collidersManager.disableCol ();
			//CommonArea
		} else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("commonArea")) {
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			collidersManager.disableCol ();
			//ComputerRoom
		}else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("compRoom") 
			&& !GameObject.Find("computer_pzl") && !GameObject.Find("closet_pzle_hasp")) {
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			collidersManager.disableCol ();
			//Closet
		}else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("ClosetRoom")) {
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			collidersManager.disableCol ();
			closetroom.SetActive(false);
			//ExitRoom
		}else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("ExitRoom")) {
			hint.SetActive (false);
			language.SetActive (true);
			turnOffSlots ();
			settingsIcon.SetActive (false);
			menuAudio.Play ();
			if (textBG.activeSelf) {
				textBG.SetActive (false);
				_text.SetActive (false);
			}
			_settings.SetActive (true);
			_slider.SetActive (true);
			collidersManager.disableCol ();
		}
	}

	/// <summary>
	/// Every room branch calls this except the elevator-only one.
	/// </summary>
	public void turnOffSlots(){
		slot1.SetActive (false);
		slot2.SetActive (false);
		slot3.SetActive (false);
		slot4.SetActive (false);
		slot5.SetActive (false);
	}
}
