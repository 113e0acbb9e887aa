/*
 * Unless a zoomed view is open, clicking this plays a footstep sound and a fade, then after half a
 * second shows room 1 and hides the basement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BasementToRoom1 : MonoBehaviour {

    public GameObject room1, basement;
    public AudioSource footstep;
    public Animator fadeToBlack;

    public GameObject elevator, inviElevatorDoor;


    public void OnMouseDown()
    {
        // If either zoom background tag is present, the move is blocked, so clicks during a
        // close-up view are ignored.
        if (!GameObject.FindWithTag("zoom bg drawer") && !GameObject.FindWithTag("zoom bg"))
        {
            StartCoroutine(ChangeScene());
            // Leaving flips the elevator tag from elevatorOpening to elevatorClose, and any other
            // tag is left as it is.
            if(elevator.tag == "elevatorOpening")
            {
                elevator.tag = "elevatorClose";
            }
        }
    }

    IEnumerator ChangeScene()
    {
        footstep.Play();
        fadeToBlack.Play("fade");
        inviElevatorDoor.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        room1.SetActive(true);
        basement.SetActive(false);
    }
}
