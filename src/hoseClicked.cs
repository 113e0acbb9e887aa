/*
 * Handles the first click on the hose, showing its close-up and caption and then moving it into
 * the first free inventory slot. While the close-up is shown, it turns off the colliders tagged
 * "collider" and the two generator colliders so nothing else can be clicked. After one second the
 * task coroutine hides the backdrop, destroys the hose objects, fills a slot and turns those
 * colliders back on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class hoseClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    public GameObject textBG;
    public string newString = "You found a rubber hose.";
    /// <summary>
    /// Goes from 0 to 1 on the first accepted click and is never reset, so the pickup runs at most
    /// once.
    /// </summary>
    private int beenClick = 0;

    public AudioSource tapAudio;

    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;

    public float alpha = 255;

    private GameObject[] colliderOff;

    private GameObject[] colliderOn;

    public void OnMouseDown()
    {
        // The click is ignored while any close-up is open, whether it is tagged "zoom bg" or is
        // the drawer close-up found by name.
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg") && !GameObject.Find("zoom_bg_drawer"))
        {

            beenClick++;

            bg.SetActive(true);

            zoomObject.SetActive(true);

            tapAudio.Play();

            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            // The caption is line index 31 of the loaded language text, split on newlines, so
            // changing the line order of that text changes what is shown.
            string[] passText = languageChange.TextFile.text.Split('\n');

            newText.text = passText[31];

            // Alpha 0 hides the hose sprite at once, and the object itself is destroyed later in
            // task.
            thisObject.GetComponent<SpriteRenderer>().color = new Color    (1, 1, 1, 0);

            colliderOff = GameObject.FindGameObjectsWithTag("collider");
            foreach (GameObject t in colliderOff)
            {
                t.GetComponent<BoxCollider2D>().enabled = false;
            }
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;

            StartCoroutine(task());
        }
    }

    IEnumerator task()
    {
        // The close-up stays up for one second before the backdrop is hidden.
        yield return new WaitForSeconds(1.0f);
        bg.SetActive(false);
        Destroy(GameObject.Find("hose_zoom"));
        Destroy(GameObject.Find("hose"));

        // Slots are checked in order and only the first one with no sprite is filled. If slot1 and
        // slot2 already hold sprites, the hose goes into slot3. If all five are full, no slot
        // changes but the hose is still destroyed.
        if (slot1.sprite == null)
        {
                slot1.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot1.sprite = Resources.Load<Sprite>("inventory_hose");
                slot1.tag = ("not_selected");
            }
        else if (slot2.sprite == null)
        {
                slot2.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot2.sprite = Resources.Load<Sprite>("inventory_hose");
                slot2.tag = ("not_selected");
            }
        else if (slot3.sprite == null)
        {
                slot3.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot3.sprite = Resources.Load<Sprite>("inventory_hose");
                slot3.tag = ("not_selected");
            }
        else if (slot4.sprite == null)
        {
                slot4.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot4.sprite = Resources.Load<Sprite>("inventory_hose");
                slot4.tag = ("not_selected");
            }
        else if (slot5.sprite == null)
        {
                slot5.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot5.sprite = Resources.Load<Sprite>("inventory_hose");
                slot5.tag = ("not_selected");
            }



        // The same colliders disabled in OnMouseDown are looked up again by tag and name and
        // turned back on.
        colliderOn = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject t in colliderOn)
        {
            t.GetComponent<BoxCollider2D>().enabled = true;
        }
        GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
    }
}
