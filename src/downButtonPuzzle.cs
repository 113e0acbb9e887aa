/*
 * Handles presses on the down button that take the elevator to the basement once the four wire
 * sprites read black, blue, red, green. Each press first counts how many of the two invisible door
 * objects are active. A ride starts only when that count is zero and no ride is running;
 * otherwise, if a "dummy" object exists, a message line from the shared language text is shown.
 * The full ride plays travel and arrival sounds before the doors open, while the quick one only
 * opens the doors. Both coroutines turn off the settings collider while they run, activate the
 * basement door object and clear the press guard.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class downButtonPuzzle : MonoBehaviour {
    public SpriteRenderer one;
    public SpriteRenderer two;
    public SpriteRenderer three;
    public SpriteRenderer four;
    public GameObject downButton;
    public GameObject upButton;
    public GameObject elevator;
    public GameObject storageRoom;
    public Animator wholeDoor;
    public Animator lowerDoor;
    public GameObject inviDoorBasement;
    public GameObject inviDoorStorage;
    /// <summary>
    /// Number of active invisible door objects, recomputed by counting() on each press and set back
    /// to zero at the end of OnMouseDown.
    /// </summary>
    private int count = 0;

    /// <summary>
    /// Guard against overlapping rides: it is set to 1 when a press is accepted and cleared when
    /// the door sequence finishes or no ride starts.
    /// </summary>
    int beenclicked = 0;

    public AudioSource elevatorOpenCloseAudio;
    public AudioSource elevatorfloorReachedAudio;
    public AudioSource elevatorTravelAudio;
    public AudioSource tapAudio;

    public Text newText;
    public GameObject textBG;

    public BoxCollider2D _settings;

    public void OnMouseDown()
    {
        counting();

        Debug.Log(count);
        
        // Example: with the basement door object active, count is 1, so no ride starts even when
        // the wires match.
        if (count == 0 && beenclicked == 0)
        {
            beenclicked = beenclicked + 1;

            // A storage tag means the elevator is upstairs, so the full ride runs; the tag
            // switches to basement at once, and later presses take the quick opening.
            if (elevator.tag == "ElevatorStorage" && !upButton.activeSelf && (one.sprite).name == "wire_black" && (two.sprite).name == "wire_blue" && (three.sprite).name == "wire_red" && (four.sprite).name == "wire_green")
            {
                elevator.tag = "ElevatorBasement";
                tapAudio.Play();
                downButton.SetActive(true);
                StartCoroutine(elevatorOpening());
                
            }
            else if (elevator.tag == "ElevatorBasement" && !upButton.activeSelf && (one.sprite).name == "wire_black" && (two.sprite).name == "wire_blue" && (three.sprite).name == "wire_red" && (four.sprite).name == "wire_green")
            {
                tapAudio.Play();
                downButton.SetActive(true);
                StartCoroutine(elevatorQuickOpening());
            }
            else
            {
                // No ride started, so the next press is accepted again.
                beenclicked = 0;
            }
        }
        else if (GameObject.Find("dummy"))
        {
            tapAudio.Play();
            textBG.SetActive(true);
            newText.gameObject.SetActive(true);
            var txtLines = languageChange.TextFile.text.Split('\n');
            // The message is entry 129 of the language text split on newlines.
            newText.text = txtLines[129];
            count = 0;
        }
        // Resetting here keeps counting() from adding onto the previous press's total.
        count = 0;
        
    }
    IEnumerator elevatorOpening()
    {
        this._settings.enabled = false;
        yield return new WaitForSeconds(1.0f);
        elevatorTravelAudio.Play();
        yield return new WaitForSeconds(4.0f);
        elevatorTravelAudio.Stop();
        elevatorfloorReachedAudio.Play();
        downButton.SetActive(false);
        yield return new WaitForSeconds(1.0f);
        lowerDoor.Play("openinglower");
        elevatorOpenCloseAudio.Play();
        yield return new WaitForSeconds(1.5f);
        wholeDoor.Play("opening");
        elevatorOpenCloseAudio.Play();
        yield return new WaitForSeconds(1.5f);
        // With the basement door object active, count becomes nonzero, so further presses start no
        // ride until that object is hidden again.
        inviDoorBasement.SetActive(true);

        if (inviDoorStorage.activeSelf)
        {
            inviDoorStorage.SetActive(false);
        }
        beenclicked = 0;

        this._settings.enabled = true;
    }

    IEnumerator elevatorQuickOpening()
    {
        this._settings.enabled = false;
        yield return new WaitForSeconds(1.0f);
        downButton.SetActive(false);
        lowerDoor.Play("openinglower");
        elevatorOpenCloseAudio.Play();
        yield return new WaitForSeconds(1.5f);
        wholeDoor.Play("opening");
        elevatorOpenCloseAudio.Play();
        yield return new WaitForSeconds(1.5f);
        inviDoorBasement.SetActive(true);
        if (inviDoorStorage.activeSelf)
        {
            inviDoorStorage.SetActive(false);
        }
        beenclicked = 0;

        this._settings.enabled = true;
    }

    /// <summary>
    /// Adds one for each active door object, so count is between 0 and 2 after a press.
    /// </summary>
    void counting()
    {
        if (inviDoorStorage.activeSelf)
        {
            count = count + 1;
        }

        
        if (inviDoorBasement.activeSelf)
        {
            count = count + 1;
        }
    }
    
}
