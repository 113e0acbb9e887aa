/*
 * Turns a click on the stool into an inventory pickup. The first click, made while no "zoom bg"
 * object is active, shows a zoomed view with the localized line at index 1, hides the stool sprite
 * and disables every "colroom1" box collider so the room can't be clicked in the meantime. A
 * coroutine then waits one second, closes the zoom view, puts the "inventory_stool" sprite into
 * the first empty slot of five, restores the room colliders and destroys the stool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoolClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    public GameObject textBG;
    /// <summary>
    /// This counter is never reset, so the pickup can start only once per instance.
    /// </summary>
    int beenClick = 0;
    public AudioSource tapSound;

    GameObject[] colliderOff;
    GameObject[] colliderOn;

    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;

    public float alpha = 255;

    public void OnMouseDown()
    {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            beenClick += 1;
            tapSound.Play();
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            // The shared language text is split on '\n'. Index 1 is the line shown for the stool,
            // so the text needs at least two lines.
            var linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[1];
            // Alpha 0 hides the stool at once, but the object stays alive until the coroutine
            // destroys it.
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            colliderOff = GameObject.FindGameObjectsWithTag("colroom1");
            foreach (GameObject GO in colliderOff)
            {
                GO.GetComponent<BoxCollider2D>().enabled = false;
            }
            StartCoroutine(task());
        }
    }
    IEnumerator task()
    {
        yield return new WaitForSeconds(1f);
        // GameObject.Find only returns active objects. If stool_zoom is no longer active after the
        // wait, none of the steps below run.
        if (GameObject.Find("stool_zoom"))
        {
            GameObject.FindWithTag("zoom bg").SetActive(false);
            Destroy(GameObject.Find("stool_zoom"));
            // Slots are tried in order and the first one with no sprite gets the stool. For
            // example, with slot1 and slot2 filled and slot3 empty, the stool goes into slot3.
            // With all five filled, no slot changes.
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>("inventory_stool");
                // The "not_selected" tag is what the door puzzles count when they check the
                // inventory.
                slot1.tag = "not_selected";
            }
            else if (slot2.sprite == null)
            {
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>("inventory_stool");
                slot2.tag = "not_selected";
            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>("inventory_stool");
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>("inventory_stool");
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>("inventory_stool");
                slot5.tag = "not_selected";
            }
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");
            foreach (GameObject GO in colliderOn)
            {
                GO.GetComponent<BoxCollider2D>().enabled = true;
            }
            Destroy(thisObject);
        }
    }
}
