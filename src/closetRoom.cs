/*
 * Clicking this object shows the closet room: `closet` is activated and the other seven room
 * holders are deactivated, so only one of the eight assigned objects is left active.
 */
using UnityEngine;

public class closetRoom : MonoBehaviour {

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
		computer.SetActive (false);
		closet.SetActive (true);
		exit.SetActive (false);
	}
}
