/*
 * Clicking this object shows the basement: `_basement` is activated and the other seven room
 * holders are deactivated. This leaves exactly one of the eight assigned objects active, and every
 * field must be assigned.
 */
using UnityEngine;

public class basement : MonoBehaviour {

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
		_basement.SetActive (true);
		this.elevator.SetActive (false);
		this.storage.SetActive (false);
		common.SetActive (false);
		computer.SetActive (false);
		closet.SetActive (false);
		exit.SetActive (false);
	}
}
