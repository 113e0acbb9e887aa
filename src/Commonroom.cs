/*
 * Clicking this object switches the view to the common area: the common holder is made active and
 * the other seven assigned room objects are turned off. Every field must be assigned, or the click
 * stops with an error.
 */
using UnityEngine;

public class Commonroom : MonoBehaviour {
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
		common.SetActive (true);
		computer.SetActive (false);
		closet.SetActive (false);
		exit.SetActive (false);
	}
}
