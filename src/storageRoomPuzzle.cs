/*
 * Drives the combine button. A click counts objects tagged not_selected; with three of them, and
 * one slot each tagged as the selected string and the selected magnet, both slots are emptied. The
 * button then shows its on sprite for four seconds, and a zoom view of the combined item opens
 * with storage colliders disabled. Any other click shows a fixed refusal message that clears after
 * three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class storageRoomPuzzle : MonoBehaviour
{
    private int count;
    public AudioSource clickCombineOk;
    public AudioSource clickCombineNo;
    public Text newText;
    public GameObject textBG;
    public Image puzzleImage;
    GameObject _magnet;
    GameObject _string;
    Image magnetImage;
    Image stringImage;
    public GameObject zoomMagnetString;
    public GameObject zoomBG;
    GameObject[] colliderOff;

    void OnMouseDown()
    {
        counting();
        // For example, with five slots, two hold the selected string and magnet and the other
        // three carry not_selected; unlike the pickup scripts, there is no zoom bg check here.
        if (count == 3 && GameObject.FindWithTag("string_selected") && GameObject.FindWithTag("magnet_selected"))
        {
            Debug.Log("found sting and magnet");
            clickCombineOk.Play();
            puzzleImageChange();
            _magnet = GameObject.FindWithTag("magnet_selected");
            magnetImage = _magnet.GetComponent<Image>();
            magnetImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            magnetImage.sprite = null;
            // Each emptied slot becomes transparent, loses its sprite and returns to not_selected,
            // so pickups testing sprite == null can fill it again.
            magnetImage.tag = "not_selected";
            _string = GameObject.FindWithTag("string_selected");
            stringImage = _string.GetComponent<Image>();
            stringImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            stringImage.sprite = null;
            stringImage.tag = "not_selected";
            zoomBG.SetActive(true);
            // Both messages in this script are literal strings and are not read from the language
            // file.
            newText.text = "Magnet and String combined.";
            newText.gameObject.SetActive(true);
            textBG.SetActive(true);
            zoomMagnetString.SetActive(true);
            // Only colliderStorage-tagged colliders are turned off here; zoom_bg_storage turns
            // them back on when clicked.
            disableCollider();
        }
        else
        {
            clickCombineNo.Play();
            textBG.SetActive(true);
            newText.gameObject.SetActive(true);
            newText.text = "Nothing to combine here.";
            StartCoroutine(noCombine());
        }
    }

    private void counting()
    {
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
            Debug.Log(count);
        }
        else
        {
            count = 0;
            Debug.Log(count);
        }
    }

    IEnumerator noCombine()
    {
        yield return new WaitForSeconds(3f);
        textBG.SetActive(false);
        // The text is cleared as well as hidden, so a later check that compares the text sees a
        // change.
        newText.text = null;
    }

    /// <summary>
    /// Every successful combine starts its own four-second revert coroutine, and overlapping ones
    /// each reset the sprite at their own time.
    /// </summary>
    private void puzzleImageChange()
    {
        puzzleImage.sprite = Resources.Load<Sprite>("ui_combine_on");
        StartCoroutine(wait4());
    }

    private IEnumerator wait4()
    {
        yield return new WaitForSeconds(4f);
        puzzleImage.sprite = Resources.Load<Sprite>("ui_combine_icon");
    }

    private void disableCollider()
    {
        // Every object with this tag must have a BoxCollider2D, because GetComponent is used
        // without a check.
        colliderOff = GameObject.FindGameObjectsWithTag("colliderStorage");
        foreach (GameObject col in colliderOff)
            col.GetComponent<BoxCollider2D>().enabled = false;
    }

}
