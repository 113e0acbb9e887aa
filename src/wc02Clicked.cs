/*
 * Picks up the wc02 item with one click, allowed only while no zoom is open. The click shows the
 * item's zoom with a line of text, hides the scene sprite and disables the common-area colliders.
 * task() then closes the zoom after a second, stores "inv_wc02" in the first empty slot, calls
 * collidersManager.enableCol() and destroys the scene object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class wc02Clicked : MonoBehaviour {

    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    public GameObject textBG;
    /// <summary>
    /// Incremented on the first click and never reset, so the pickup runs only once.
    /// </summary>
    int beenClick;
    public AudioSource tapAudio;

    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    private GameObject[] colliderOff;
    public float alpha = 255;

    public void OnMouseDown() {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
            beenClick++;
            tapAudio.Play();
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[94];
            // Alpha 0 hides the scene sprite at once; the object itself stays until task()
            // destroys it.
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
            foreach (GameObject col in colliderOff) {
                col.GetComponent<BoxCollider2D>().enabled = false;
            }
            StartCoroutine(task());
        }
    }

    IEnumerator task() {

        yield return new WaitForSeconds(1);

        bg.SetActive(false);
        // Found by name, so "wc02_zm" must still be active here, or Find returns null.
        GameObject.Find("wc02_zm").SetActive(false);

        // The first empty slot, in order 1 to 5, gets the item and the "not_selected" tag, so
        // cable_tieClicked's count includes it.
        if (slot1.sprite == null) {
            slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot1.sprite = Resources.Load<Sprite>("inv_wc02");
            slot1.tag = ("not_selected");
        }
        else if (slot2.sprite == null) {
            slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot2.sprite = Resources.Load<Sprite>("inv_wc02");
            slot2.tag = ("not_selected");
        }
        else if (slot3.sprite == null) {
            slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot3.sprite = Resources.Load<Sprite>("inv_wc02");
            slot3.tag = ("not_selected");
        }
        else if (slot4.sprite == null) {
            slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite>("inv_wc02");
            slot4.tag = ("not_selected");
        }
        else if (slot5.sprite == null) {
            slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite>("inv_wc02");
            slot5.tag = ("not_selected");
        }

        collidersManager.enableCol();
        Destroy(thisObject);
    }
}
