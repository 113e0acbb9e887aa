using UnityEngine;

public class storage : MonoBehaviour {

	public GameObject room1;
	public GameObject _basement; 
	public GameObject elevator;
	public GameObject _storage;
	public GameObject common;
	public GameObject computer;
	public GameObject closet;
	public GameObject exit;

	/// <summary>
	/// Shows only the storage root. The other roots are hidden so that only one room is found.
	/// </summary>
	public void OnMouseDown (){
		room1.SetActive (false);
		_basement.SetActive (false);
		this.elevator.SetActive (false);
		_storage.SetActive (true);
		common.SetActive (false);
		computer.SetActive (false);
		closet.SetActive (false);
		exit.SetActive (false);
	}
}
