/*
 * Clicking this object shows the elevator: `_elevator` is activated and the other seven room
 * holders are deactivated. Only one of the eight assigned objects stays active.
 */
using UnityEngine;

public class elevator : MonoBehaviour {

	public GameObject room1;
	public GameObject _basement; 
	public GameObject _elevator;
	public GameObject storage;
	public GameObject common;
	public GameObject computer;
	public GameObject closet;
	public GameObject exit;

	public void OnMouseDown (){
		room1.SetActive (false);
		_basement.SetActive (false);
		_elevator.SetActive (true);
		this.storage.SetActive (false);
		common.SetActive (false);
		computer.SetActive (false);
		closet.SetActive (false);
		exit.SetActive (false);
	}
}
