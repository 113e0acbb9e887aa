/*
 * Polls the closet keypad every frame until it is solved, which happens when all seven named
 * sprites it looks for are active and exactly five objects carry the "unclicked" tag. On success,
 * every clicked and unclicked tile's collider is turned off. unlockedPadlock then plays the
 * padlock animation, swaps the closed door for the open one and closes the zoom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class closetDoorPuzzle : MonoBehaviour {

    int count;
    int unclicked;
    /// <summary>
    /// Set once the puzzle is solved, so Update stops counting and the unlock runs only once.
    /// </summary>
    bool check;

    public GameObject closedDoor;
    public GameObject openDoor;
    public GameObject inviDoor;
    public Animator padlock;
    public AudioSource unlockedAudio;

    private GameObject[] colliderOff;
    public GameObject zoomBGcollider;

    public GameObject textBG;
    public Text newText;
    public GameObject keypad;

    void Update () {
        if (!check) {
            counting();
            countUnlicked();
            // Example: if six of the seven names are found, count is 6 and nothing happens; count
            // is then reset to 0 for the next frame.
            if (count == 7 && unclicked == 5) {
                check = true;
                GameObject[] clickedColliders = GameObject.FindGameObjectsWithTag("clicked");
                GameObject[] unclickedColliders = GameObject.FindGameObjectsWithTag("unclicked");

                for (int i = 0; i < clickedColliders.Length; i++) {
                    clickedColliders[i].GetComponent<BoxCollider2D>().enabled = false;
                }
                for (int i = 0; i < unclickedColliders.Length; i++) {
                    unclickedColliders[i].GetComponent<BoxCollider2D>().enabled = false;
                }

                StartCoroutine(unlockedPadlock());
            }
            // counting() only adds, so count must return to 0 every frame or it would keep growing
            // across frames.
            count = 0;
        }
	}

    void counting() {
        if (GameObject.Find("sprite1")) {
            count++;
        }
        if (GameObject.Find("sprite2")) {
            count++;
        }
        if (GameObject.Find("sprite5")) {
            count++;
        }
        if (GameObject.Find("sprite7")) {
            count++;
        }
        if (GameObject.Find("sprite8")) {
            count++;
        }
        if (GameObject.Find("sprite10")) {
            count++;
        }
        if (GameObject.Find("sprite12")) {
            count++;
        }
    }

    void countUnlicked() {
        unclicked = GameObject.FindGameObjectsWithTag("unclicked").Length;
    }

    IEnumerator unlockedPadlock() {
        // The zoom background and the common-area colliders are both off during the half-second
        // animation, so no click can close the zoom or trigger the room; both come back after the
        // closed door is destroyed.
        zoomBGcollider.GetComponent<BoxCollider2D>().enabled = false;
        colOff();
        padlock.Play("padlockAnim");
        textBG.SetActive(true);
        newText.gameObject.SetActive(true);
        string[] linesInFile = languageChange.TextFile.text.Split('\n');
        newText.text = linesInFile[92];

        yield return new WaitForSeconds(0.5f);

        Destroy(closedDoor);

        unlockedAudio.Play();
        openDoor.SetActive(true);
        zoomBGcollider.GetComponent<BoxCollider2D>().enabled = true;

        colOn();

        inviDoor.SetActive(true);
        
        yield return new WaitForSeconds(1f);
        // Deactivates whichever active object is tagged "zoom bg", closing the zoom one second
        // after the door opens.
        GameObject.FindWithTag("zoom bg").SetActive(false);

        Destroy(keypad);

    }

    void colOff() {
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject col in colliderOff) {
            col.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    void colOn() {
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject col in colliderOff) {
            col.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
