using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class elevatorSwitchScript : MonoBehaviour
{
    public Text newText;
    private int changeString; //0 for after tap 1 for opposite
    public GameObject textBG;

    public AudioSource clickSound;

    private int beenClick = 0;
    private int countTags;

    public Animator elevatorA;
    public Animator elevatorB;

    public GameObject inviElevatorDoor;

    public AudioSource elevatorOpenCloseAudio;

    public GameObject OnButton;

    public void OnMouseDown() 
    {
        counting();

        //For non clicking items
        if (countTags < 3 && beenClick == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            if (changeString == 0)
            {
                beenClick = 1;
                string textLine = languageChange.TextFile.text;
                string[] linesArray = textLine.Split('\n'); // split text needed
                newText.text = linesArray[41]; // change text!
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                
                changeString = 1;
                beenClick = 0;
                countTags = 0;
            }
            else if (changeString == 1)
            {
                beenClick = 1;
                string textLine = languageChange.TextFile.text;
                string[] linesArray = textLine.Split('\n'); // split text needed
                newText.text = linesArray[42]; // change text!
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                        
                changeString = 0;
                beenClick = 0;
                countTags = 0;
            } 
        }

        //For manipulated items only
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg") && GameObject.FindWithTag("generatorWithGas")
            && GameObject.FindWithTag("generator_broken_hose_fixed") && GameObject.FindWithTag("breaker_fixed") && GameObject.FindWithTag("elevatorClose"))
        {
            clickSound.Play();
            // Retagging to "elevatorOpening" makes this branch's "elevatorClose" check fail, so
            // further taps cannot restart the sequence until elevatorClose restores the tag.
            GameObject.FindWithTag("elevatorClose").tag = "elevatorOpening";
            elevatorB.Play("basementElevatorBottomAnim");
            elevatorA.Play("basementElevatortopAnim");
            StartCoroutine(elevatorOpen());
            StartCoroutine(elevatorClose());
        }
        // Needed because counting() only increments, so leftover counts would build up across
        // taps.
        countTags = 0;
    }

    void counting()
    {
        // Each check tests only that at least one tagged object exists, so countTags ranges from 0
        // to 3.
        if (GameObject.FindWithTag("generatorWithGas"))
        {
            countTags++;
        }  

        if (GameObject.FindWithTag("generator_broken_hose_fixed"))
        {
            countTags++;
        }   

        if (GameObject.FindWithTag("breaker_fixed"))
        {
            countTags++;
        }      
    }

    IEnumerator elevatorClose()
    {
        // Both coroutines start on the same tap, so this six seconds is measured from the tap, not
        // from the end of the opening.
        yield return new WaitForSeconds(6);
        inviElevatorDoor.SetActive(false);
        GameObject.FindWithTag("elevatorOpening").tag = "elevatorClose";
        elevatorA.Play("basementElevatortopAnimClosing");
        elevatorOpenCloseAudio.Play();
        // The top half closes first and the bottom half 1.5 seconds later, each with its own
        // sound.
        yield return new WaitForSeconds(1.5f);
        elevatorB.Play("basementElevatorBottomAnimClosing");
        elevatorOpenCloseAudio.Play();
    }

        IEnumerator elevatorOpen()
    {
        OnButton.SetActive(true);
        elevatorOpenCloseAudio.Play();
        yield return new WaitForSeconds(1.5f);
        OnButton.SetActive(false);
        elevatorOpenCloseAudio.Play();
        // The invisible door stays active from 1.5 to 6 seconds after the tap, when elevatorClose
        // hides it.
        inviElevatorDoor.SetActive(true);
    }
}
