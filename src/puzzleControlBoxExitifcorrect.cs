/*
 * Watches four keypad digits every frame. When they read 5, 5, 2, 6, it solves the control box:
 * the keypad colliders are disabled, the jail door sound plays, the basement is opened and the
 * localized line at index 23 is shown. A coroutine then swaps the LED, removes the closed control
 * door and final, and after one second restores the room colliders, hides the zoom background and
 * destroys Keypad1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class puzzleControlBoxExitifcorrect : MonoBehaviour {

    public Text num1;
    public Text num2;
    public Text num3;
    public Text num4;
    public GameObject controlKeyPad;
    public GameObject bg;
    public GameObject closedControlDoor;
    public GameObject cellRoomDoor;
    public GameObject final;
    public GameObject invisibleDoor;
    public GameObject ledOff;
    public GameObject ledOn;
    public cellRoomDoorClicked roomDoor;
    public Text newText;
    public GameObject textBG;
    public playJailSound playSound;

    GameObject[] colliderOn;

    // Use this for initialization
    void Start()
    {
        this.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {

        // Each digit must match its string exactly, so any extra character, such as a trailing
        // space, fails the match.
        if (num1.text.Equals("5") && num2.text.Equals("5") && num3.text.Equals("2") && num4.text.Equals("6"))
        {
            GameObject[] GOs = GameObject.FindGameObjectsWithTag("colliderControlBox");
            for (int i = 0; i < GOs.Length; i++)
            {
                GOs[i].GetComponent<BoxCollider2D>().enabled = false;
            }
            playSound.jailDoorSound();
            StartCoroutine(task());

            // Disabling the component stops Update, so the coroutine starts only once. The
            // coroutine keeps running, because disabling a component does not stop its coroutines.
            this.enabled = false;
           


        }
    }

    IEnumerator task()
    {
        playSound.jailDoorSound();
        roomDoor.openBasement();
        newText.gameObject.SetActive(true);
        var linesInFile = languageChange.TextFile.text.Split('\n');
        newText.text = linesInFile[23];
        textBG.SetActive(true);
        ledOff.SetActive(false);
        ledOn.SetActive(true);
        Destroy(final);
        Destroy(closedControlDoor);
        // The keypad view stays up for one second before room clicks are restored and the view is
        // closed.
        yield return new WaitForSeconds(1f);
        colliderOn = GameObject.FindGameObjectsWithTag("colroom1");
        foreach(GameObject GO in colliderOn)
        {
            GO.GetComponent<BoxCollider2D>().enabled = true;
        }
        GameObject.FindWithTag("zoom bg").SetActive(false);
        Destroy(GameObject.Find("Keypad1"));
    }
}
