/*
 * Picks up the USB stick: the first click plays the tap sound and destroys smallUsb, and task()
 * shows a line of text, hides this sprite and puts the "inv_usb" sprite into the first empty
 * inventory slot.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class usbClicked : MonoBehaviour {

    public GameObject thisObject;
    public Image slot1, slot2, slot3, slot4, slot5;

    public float alpha = 255;
    private string inventoryItemsName = "inv_usb";
    /// <summary>
    /// Set to 1 on the first click and never reset, so the pickup happens only once.
    /// </summary>
    int beenClicked;
    public GameObject textBG;
    public Text newText;

    public AudioSource tapSound;
    public GameObject smallUsb;

    void OnMouseDown() {
        if (beenClicked == 0) {

            tapSound.Play();
            beenClicked = 1;
            Destroy(smallUsb);

            StartCoroutine(task());
        }
    }

    IEnumerator task() {

        textBG.SetActive(true);
        newText.gameObject.SetActive(true);
        string[] linesInFile =  languageChange.TextFile.text.Split('\n');
        // Index 78 is the 79th line of the '\n'-split file.
        newText.text = linesInFile[78];

        // A zero-second wait still suspends the coroutine, so the rest runs on a later frame.
        yield return new WaitForSeconds(0f);

        // The sprite is only made transparent, not destroyed; beenClicked keeps further clicks
        // from repeating the pickup.
        thisObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

        // Slots are tried in order 1 to 5 and the first with no sprite receives the USB; if all
        // five are filled, nothing is placed.
        if (slot1.sprite == null) {
            slot1.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
            slot1.sprite = Resources.Load<Sprite> (inventoryItemsName);
            slot1.tag = ("not_selected");
        } else if (slot2.sprite == null) {
            slot2.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
            slot2.sprite = Resources.Load<Sprite> (inventoryItemsName);
            slot2.tag = ("not_selected");
        } else if (slot3.sprite == null) {
            slot3.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
            slot3.sprite = Resources.Load<Sprite> (inventoryItemsName);
            slot3.tag = ("not_selected");
        } else if (slot4.sprite == null) {
            slot4.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite> (inventoryItemsName);
            slot4.tag = ("not_selected");
        } else if (slot5.sprite == null) {
            slot5.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite> (inventoryItemsName);
            slot5.tag = ("not_selected");
        }
    }
}
