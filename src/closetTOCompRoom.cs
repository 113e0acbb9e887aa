/*
 * Moves the player from the closet to the computer room: a click plays footsteps and the fade
 * animation, and half a second later the closet is deactivated and the computer room activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class closetTOCompRoom : MonoBehaviour {

    public GameObject closetRoom, compRoom;
    public AudioSource footstep;
    public Animator fadeToBlack;

    public void OnMouseDown()
    {
        StartCoroutine(changeRoom());

    }

    IEnumerator changeRoom() {

        footstep.Play();

        fadeToBlack.Play("fade");
        yield return new WaitForSeconds(0.5f);

        closetRoom.SetActive(false);
        compRoom.SetActive(true);
    }
}
