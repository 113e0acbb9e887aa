/*
 * A click returns the navigation to the first room: `room1` is activated and the seven other room
 * holders are deactivated. This is the same pattern the per-room click scripts follow, with room1
 * as the target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class restart : MonoBehaviour {
	public GameObject room1;
	public GameObject basement; 
	public GameObject elevator;
	public GameObject storage;
	public GameObject common;
	public GameObject computer;
	public GameObject closet;
	public GameObject exit;
	public GameObject english;

	public void OnMouseDown (){
		Debug.Log ("test");
		room1.SetActive (true);
		this.basement.SetActive (false);
		this.elevator.SetActive (false);
		this.storage.SetActive (false);
		common.SetActive (false);
		computer.SetActive (false);
		closet.SetActive (false);
		exit.SetActive (false);
	}

	IEnumerator task(){
		yield return new WaitForSeconds (2);
		english.SetActive (true);
	}
}
