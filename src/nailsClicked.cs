/*
 * Handles picking up the nails. The first click, made while no "zoom bg" object is active, opens
 * the zoom view with the localized line at index 2, makes the nails sprite transparent and
 * switches off every "colroom1" box collider. After one second, if "nails_zoom" is still active,
 * the coroutine closes the view, adds "inventory_nails" to the first free slot of five, switches
 * the room colliders back on and destroys the nails object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class nailsClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    GameObject[] colliderOff;
    GameObject[] colliderOn;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    public GameObject textBG;

    /// <summary>
    /// Incremented once and never cleared, so later clicks on this instance are ignored.
    /// </summary>
    int beenClicked = 0;
    public AudioSource tapSound;

    public float alpha = 255;

    public void OnMouseDown()
    {
        if (beenClicked == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            beenClicked += 1;
            tapSound.Play();
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            var linesInFile = languageChange.TextFile.text.Split('\n');
            // Index 2 of the newline-split language text is the nails line, so the text must have
            // at least three lines.
            newText.text = linesInFile[2];
            // Only the colour changes here; the object itself is destroyed at the end of the
            // coroutine.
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
        // Find sees only active objects. If nails_zoom has been hidden or removed during the wait,
        // the colliders stay off and the object stays transparent.
        if (GameObject.Find("nails_zoom"))
        {
            GameObject.FindWithTag("zoom bg").SetActive(false);
            Destroy(GameObject.Find("nails_zoom"));
            // The first slot with a null sprite is used. For example, with only slot1 filled, the
            // nails land in slot2. If all five are filled, the nails are not added anywhere.
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>("inventory_nails");
                // Tagged not_selected so the door puzzles include this slot in their count.
                slot1.tag = "not_selected";
            }
            else if (slot2.sprite == null)
            {
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>("inventory_nails");
                slot2.tag = "not_selected";
            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>("inventory_nails");
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>("inventory_nails");
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>("inventory_nails");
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
