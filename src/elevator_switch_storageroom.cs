/*
 * A click on the switch runs the storage elevator cycle. After a one-second light and tap, the
 * lower and then the upper door open 1.5 s apart, and an invisible door object shows for 3 s. The
 * doors then close in reverse order. The switch collider stays off for the whole ten seconds, so a
 * second click cannot start an overlapping run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class elevator_switch_storageroom : MonoBehaviour {

	public Animator elevatorDoorlower;
	public Animator elevatorDoorUpper;
	public GameObject inviElevaatorDoor;
	public BoxCollider2D _swtich;
	public AudioSource elevatorClose;
	public AudioSource tapAudio;
	public GameObject lightOn;


	private void OnMouseDown () {
		StartCoroutine (elevatorOpen());
	}
	IEnumerator elevatorOpen(){
		_swtich.enabled = false;
		lightOn.SetActive (true);
		tapAudio.Play ();
		yield return new WaitForSeconds (1);
		elevatorClose.Play ();
		elevatorDoorlower.Play ("StorageElevatorBOpen");
		yield return new WaitForSeconds (1.5f);
		elevatorClose.Play ();
		elevatorDoorUpper.Play ("StorageElevatorAOpen");
		yield return new WaitForSeconds (1.5f);
		lightOn.SetActive (false);
		inviElevaatorDoor.SetActive (true);
		yield return new WaitForSeconds (3f);
		elevatorClose.Play ();
		elevatorDoorUpper.Play ("StorageElevatorAClose");
		yield return new WaitForSeconds (1.5f);
		elevatorClose.Play ();
		elevatorDoorlower.Play ("StorageElevatorBClose");
		yield return new WaitForSeconds (1.5f);
		inviElevaatorDoor.SetActive (false);
		_swtich.enabled = true;

	}

}
