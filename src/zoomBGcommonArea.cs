/*
 * Closes the desk, boxes and closet-hasp zooms when their background is clicked, hiding the
 * caption box with them, and then re-enables the common-area colliders.
 */
using UnityEngine;
using UnityEngine.UI;

public class zoomBGcommonArea : MonoBehaviour {

    public GameObject zoomBG;
    public GameObject deskZoom, desklightedZoom;
    public GameObject paperclip;
    public GameObject screws;
    public GameObject txt;
    public Text newText;
    public GameObject textBG;
    public AudioSource tapSound;

    private GameObject[] colliderOff;

    public Image slot1, slot2, slot3, slot4, slot5;
    public float alpha = 255;

    void OnMouseDown() {
        if (GameObject.FindWithTag("zoom bg")) {
            tapSound.Play();
            // This branch hides the zoomBG field rather than this object, so this object may stay
            // active and let the later checks run in the same click.
            if (gameObject.activeSelf == true && GameObject.Find("desk_zm")) {
                zoomBG.SetActive(false);
                deskZoom.SetActive(false);
                txt.SetActive(false);
                textBG.SetActive(false);
                if (deskZoom.activeSelf) {
                    deskZoom.SetActive(false);
                }
                if (desklightedZoom.activeSelf) {
                    desklightedZoom.SetActive(false);
                }
                // Equals on a destroyed Unity object reports null, so paperclip and screws are
                // hidden only while they still exist.
                if (!paperclip.Equals(null)) {
                    paperclip.SetActive(false);
                }
                if (!screws.Equals(null)) {
                    screws.SetActive(false);
                }
            }
            // Each remaining branch deactivates this object first, so only the first match among
            // them runs.
            if (gameObject.activeSelf == true && GameObject.Find("boxes_zm")) {
                gameObject.SetActive(false);
                txt.SetActive(false);
                textBG.SetActive(false);
                GameObject.Find("boxes_zm").SetActive(false);

            }
            if (gameObject.activeSelf == true && GameObject.Find("desklighted_zm")) {
                gameObject.SetActive(false);
                txt.SetActive(false);
                textBG.SetActive(false);
                GameObject.Find("desklighted_zm").SetActive(false);
            }
            if (gameObject.activeSelf == true && GameObject.Find("closet_pzle_hasp")) {
                gameObject.SetActive(false);
                txt.SetActive(false);
                textBG.SetActive(false);
                GameObject.Find("closet_pzle_hasp").SetActive(false);
            }
        }
        // This sits outside the zoom bg check, so the colliders are re-enabled on every click of
        // this object.
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject col in colliderOff) {
            col.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
