/*
 * Shows an elevator clue zoom for three seconds on each accepted click, with the caption
 * alternating between two lines of the language text file. OnMouseDown picks the line and starts
 * task. task shows the zoom, backdrop and caption and switches off the scene's click colliders.
 * After waiting, it hides the zoom and backdrop and turns the colliders back on, leaving the
 * caption panel visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class elevatorClueClicked : MonoBehaviour
{

    public Text newText;
    public GameObject textBG;
    public GameObject zoomBG;
    public GameObject zoomObject;
    private int beenClick;
    /// <summary>
    /// Flips between 0 and 1 on each accepted click, so the first click shows entry 33, the second
    /// 34 and the third 33 again.
    /// </summary>
    private int changeString = 0;
    public AudioSource tapSound;

    private GameObject[] colliderOff;
    private GameObject[] colliderOn;

    public void OnMouseDown()
    {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            if (changeString == 0)
            {
                tapSound.Play();
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[33];
                beenClick++;
                StartCoroutine(task());
                changeString = 1;
            }

            else if (changeString == 1)
            {
                tapSound.Play();
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[34];
                beenClick++;
                StartCoroutine(task());
                changeString = 0;
            }
        }

    }

    IEnumerator task()
    {
        zoomObject.SetActive(true);
        zoomBG.SetActive(true);
        textBG.gameObject.SetActive(true);
        newText.gameObject.SetActive(true);

        // Cleared before the wait, so beenClick does not hold off clicks during the three seconds.
        beenClick = 0;



        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (var item in colliderOff)
        {
            item.GetComponent<BoxCollider2D>().enabled = false;
        }
        // Unchecked lookups: objects named generator and generator_broken_hose must exist here and
        // after the wait, or this throws.
        GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
        GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;


        yield return new WaitForSeconds(3);
        // textBG and newText are not hidden, so the caption stays on screen after the zoom closes.
        zoomObject.SetActive(false);
        zoomBG.SetActive(false);

        colliderOn = GameObject.FindGameObjectsWithTag("collider");
        foreach (var item in colliderOn)
        {
            item.GetComponent<BoxCollider2D>().enabled = true;
        }
        GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
    }

}
