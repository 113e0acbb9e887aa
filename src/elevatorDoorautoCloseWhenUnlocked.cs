/*
 * Closes the elevator doors by itself once the elevator is unlocked and the close trigger object
 * becomes active. Update starts the closing coroutine, and the check flag keeps it from starting a
 * second one until the first finishes. The coroutine turns off the settings collider and hides
 * whichever invisible door object is active, checking storage first. It then plays the door
 * animations with sound, hides the trigger and turns the collider back on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class elevatorDoorautoCloseWhenUnlocked : MonoBehaviour {
    public GameObject elevatorDoor;
    public Animator wholeDoor;
    public Animator lowerDoor;
    public GameObject closeDoorinvi;
    public GameObject inviDoorBasement;
    public GameObject inviDoorStorage;
    public AudioSource elevatorDoorOpenCloseAudio;
    public GameObject _settings;

    /// <summary>
    /// Cleared while a closing sequence runs, so Update does not start a new coroutine on every
    /// frame.
    /// </summary>
    bool check = true;

	// Update is called once per frame
	void Update () {
        if (check && elevatorDoor.gameObject.tag == "elevatorUnLocked" && closeDoorinvi.activeSelf)
        {
            check = false;
            StartCoroutine(elevatorClosing());
        }
        
	}

    IEnumerator elevatorClosing()
    {
        _settings.GetComponent<BoxCollider2D>().enabled = false;

        if (inviDoorStorage.activeSelf)
        {
            inviDoorStorage.SetActive(false);
        }
        else if (inviDoorBasement.activeSelf)
        {
            inviDoorBasement.SetActive(false);
        }
            

                Debug.Log("adfsdfsdf");
                yield return new WaitForSeconds(0.5f);
                wholeDoor.Play("elevatorDoor");
                elevatorDoorOpenCloseAudio.Play();
                yield return new WaitForSeconds(1.5f);
                elevatorDoorOpenCloseAudio.Play();
                lowerDoor.Play("ElevatorAnimBottomOpen");
                yield return new WaitForSeconds(1.0f);

                // Hiding the trigger keeps the sequence from starting again when check is set back
                // to true.
                closeDoorinvi.SetActive(false);

                yield return new WaitForSeconds(1f);
                check = true;
        _settings.GetComponent<BoxCollider2D>().enabled = true;
    }

    
}
