/*
 * Each click plays footsteps and the fade animation, then after half a second deactivates the
 * common room and activates the storage room. Repeated clicks are not guarded against.
 */
using UnityEngine;
using System.Collections;

public class commonRoomtoStorage : MonoBehaviour {

	public GameObject commonRoom;
	public GameObject storageRoom;
	public AudioSource footstep;
	public Animator fadeToBlack;

	public void OnMouseDown() {
        StartCoroutine(changeRoom());
	}

    IEnumerator changeRoom()
    {
        footstep.Play();
        fadeToBlack.Play("fade");
        yield return new WaitForSeconds(0.5f);
        commonRoom.SetActive(false);
        storageRoom.SetActive(true);
    }
}
