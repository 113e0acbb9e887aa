/*
 * Handles clicks on the ladder. When no active object named "cable_tie_01" exists and no zoom is
 * open, the ladder is picked up: a text line and a sound play, its zoom shows, and task() moves it
 * into the inventory a second later. Until then, clicks alternate between two description lines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ladderClicked : MonoBehaviour {

    public Text newText;
    int changeString;
    public GameObject textBG;
    public AudioSource clickSound;
    int beenClick;

    public GameObject cabletie1;
    public GameObject cabletie2;
    public GameObject zoomladder;
    public GameObject zoomBG;
    public AudioSource pickupAudio;

    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    /// <summary>
    /// Used as the alpha of the slot colour when the ladder sprite is placed.
    /// </summary>
    public float alpha = 255;

    public void OnMouseDown() {

        // GameObject.Find only sees active objects, so the pickup branch opens once cable_tie_01
        // is destroyed or deactivated.
        if (!GameObject.Find("cable_tie_01") && !GameObject.FindWithTag("zoom bg")) {
            newText.gameObject.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[99];
            textBG.SetActive(true);
            pickupAudio.Play();
            zoomBG.SetActive(true);
            zoomladder.SetActive(true);
            StartCoroutine(task());

        }
        else if(beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
            // changeString flips between 0 and 1, so indices 97 and 98 alternate on each click.
            if (changeString == 0) {
                beenClick = 1;
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[97];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
                beenClick = 0;
            }
            else if (changeString == 1) {
                beenClick = 1;
                string[] linesInFile2 = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile2[98];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
                beenClick = 0;
            }
        }
    }

    /// <summary>
    /// Waits a second with the zoom shown, then closes it and removes the zoomed ladder before
    /// placing the item.
    /// </summary>
    IEnumerator task() {

        yield return new WaitForSeconds(1);
        zoomBG.SetActive(false);
        Destroy(GameObject.Find("ladder_zm"));

        // Fills the first slot, in order 1 to 5, whose sprite is null; for example, if slots 1 and
        // 2 hold items, slot 3 gets the ladder. The "not_selected" tag makes it count among the
        // unselected items.
        if (slot1.sprite == null) {
            slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot1.sprite = Resources.Load<Sprite>("inv_ladder");
            slot1.tag = ("not_selected");
        }
        else if (slot2.sprite == null) {
            slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot2.sprite = Resources.Load<Sprite>("inv_ladder");
            slot2.tag = ("not_selected");
        }
        else if (slot3.sprite == null) {
            slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot3.sprite = Resources.Load<Sprite>("inv_ladder");
            slot3.tag = ("not_selected");
        }
        else if (slot4.sprite == null) {
            slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite>("inv_ladder");
            slot4.tag = ("not_selected");
        }
        else if (slot5.sprite == null) {
            slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite>("inv_ladder");
            slot5.tag = ("not_selected");
        }
        // Runs even when all five slots are full, in which case the ladder leaves the scene
        // without entering the inventory.
        Destroy(GameObject.Find("ladder_closet"));
    }
}
