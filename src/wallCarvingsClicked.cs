using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class wallCarvingsClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public GameObject zoomBG;
    public GameObject zoomObject;
    int changeString = 0;
    string newString;
    string newString2;
    public AudioSource tapSound;

    GameObject[] colliderOff;
    GameObject[] colliderOn;

    public void OnMouseDown()
    {
        if (!GameObject.FindWithTag("zoom bg"))
        {
            if (changeString == 0)
            {
                tapSound.Play();
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[5];
                zoomObject.SetActive(true);
                zoomBG.SetActive(true);
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
                // Every accepted click starts its own three-second coroutine.
                StartCoroutine(task());
            }
            else if (changeString == 1)
            {
                tapSound.Play();
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[6];
                zoomObject.SetActive(true);
                zoomBG.SetActive(true);
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
                StartCoroutine(task());
            }
            // Disabling the colliders after StartCoroutine still works, because the coroutine
            // waits three seconds before turning them back on.
            colliderOff = GameObject.FindGameObjectsWithTag("colroom1");
            foreach (GameObject GO in colliderOff)
            {
                GO.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
    IEnumerator task()
    {
        yield return new WaitForSeconds(3f);
        // GameObject.Find and FindWithTag see only active objects, so the clue and the zoom
        // background must still be showing when the wait ends.
        GameObject.Find("carvings_clue").SetActive(false);
        GameObject.FindWithTag("zoom bg").SetActive(false);

        colliderOn = GameObject.FindGameObjectsWithTag("colroom1");
        foreach(GameObject GO in colliderOn)
        {
            GO.GetComponent<BoxCollider2D>().enabled = true;
        }
    }

}
