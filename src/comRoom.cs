/*
 * Clicking this object shows the computer room: `computer` is activated and the other seven
 * assigned room holders are switched off. Every field must be assigned, or the click stops.
 */
using UnityEngine;

public class comRoom : MonoBehaviour {
	public GameObject room1;
	public GameObject _basement; 
	public GameObject elevator;
	public GameObject storage;
	public GameObject common;
	public GameObject computer;
	public GameObject closet;
	public GameObject exit;

	public void OnMouseDown (){
		room1.SetActive (false);
		_basement.SetActive (false);
		this.elevator.SetActive (false);
		this.storage.SetActive (false);
		common.SetActive (false);
		computer.SetActive (true);
		closet.SetActive (false);
		exit.SetActive (false);
	}
}
