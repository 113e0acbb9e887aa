/*
 * Counts the active "not_selected" objects on each click. If there are exactly four, an object is
 * tagged "wc_selected" and no zoom is open, the selected wire cutter is used up and wcAnim cuts
 * the cable while the common-area colliders are off. Otherwise the click alternates between two
 * description lines of languageChange.TextFile.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class cable_tieClicked : MonoBehaviour {

    public Text newText;
    int changeString;
    public GameObject textBG;
    public AudioSource clickSound;
    public AudioSource wirecutAudio;
    int beenClick;

    /// <summary>
    /// Number of active objects tagged "not_selected", refreshed by counting() at the start of
    /// every click.
    /// </summary>
    int count;
    GameObject wirecutter;
    Image wirecutterImage;
    Sprite cabletieImage;
    public GameObject cableObject, cabletie2;
    public Animator wireCutterAnim;

    private GameObject[] colliderOff;


    public void OnMouseDown() {
        counting();

        // Example: four not_selected items plus the selected cutter pass this test; with three
        // not_selected, or with no wc_selected object, the click falls through to the description
        // text.
        if (count == 4 && GameObject.FindWithTag("wc_selected") && !GameObject.FindWithTag("zoom bg")) {

            wirecutter = GameObject.FindWithTag("wc_selected");
            wirecutterImage = wirecutter.GetComponent<Image>();

            // Empties the cutter's slot with a transparent colour, no sprite and the
            // "not_selected" tag, so wc_selected is no longer found on later clicks.
            wirecutterImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            wirecutterImage.sprite = null;
            wirecutterImage.tag = "not_selected";

            // Colliders go off before the coroutine starts, so nothing in the room reacts during
            // the 5.25 seconds of waiting (3 + 2.25); colOn() restores them at the end.
            colOff();
            StartCoroutine(wcAnim());

        }
        else if (beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
            if (changeString == 0) {
                beenClick = 1;
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[95];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
                beenClick = 0;
            }
            else if (changeString == 1) {
                beenClick = 1;
                string[] linesInFile2 = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile2[96];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
                beenClick = 0;
            }
        }
    }

    void counting() {
        if (GameObject.FindWithTag("not_selected")) {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
            Debug.Log(count);
        }
        else {
            count = 0;
            Debug.Log(count);
        }
    }

    /// <summary>
    /// The cable turns invisible after 3 seconds and the cut sound plays then and again 2.25
    /// seconds later; only after that are the colliders restored and both cable objects destroyed.
    /// </summary>
    IEnumerator wcAnim() {
        wireCutterAnim.gameObject.SetActive(true);
        wireCutterAnim.Play("wirecutterAnim");

        yield return new WaitForSeconds(3);

        SpriteRenderer render = cableObject.GetComponent<SpriteRenderer>();
        render.color = new Color(1f, 1f, 1f, 0f);
        wirecutAudio.Play();

        yield return new WaitForSeconds(2.25f);
        wirecutAudio.Play();

        colOn();

        Destroy(cabletie2);
        Destroy(cableObject);

    }

    void colOff() {
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach ( GameObject col in colliderOff) {
            col.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    void colOn() {
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject col in colliderOff) {
            col.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
