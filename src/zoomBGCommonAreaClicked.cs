/*
 * Closes the safe-related zooms when their background is clicked while a "zoom bg" object is
 * active. The first matching zoom is hidden together with this background, and then every
 * common-area collider is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;

public class zoomBGCommonAreaClicked : MonoBehaviour {

    public GameObject text, textBG;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    public float alpha = 255;

    private GameObject[] colliderOn;
    public GameObject safeOpen;
    public AudioSource tapSound;

    void OnMouseDown() {

        if (GameObject.FindWithTag("zoom bg")) {
            tapSound.Play();
            // Each test also requires this object to be active, and whichever branch runs first
            // deactivates it, so one click closes at most one zoom; with safe_zm and lock_hasp
            // both active, only safe_zm closes.
            if (gameObject.activeSelf == true && GameObject.Find("safe_keypad_pzl")) {
                gameObject.SetActive(false);
                // This branch leaves the text box shown, unlike the other two.
                GameObject.Find("safe_keypad_pzl").SetActive(false);
            }

            if (gameObject.activeSelf == true && GameObject.Find("safe_zm")) {
                gameObject.SetActive(false);
                text.SetActive(false);
                textBG.SetActive(false);
                GameObject.Find("safe_zm").SetActive(false);

            }

            if (gameObject.activeSelf == true && GameObject.Find("lock_hasp")) {
                gameObject.SetActive(false);
                text.SetActive(false);
                textBG.SetActive(false);
                GameObject.Find("lock_hasp").SetActive(false);
            }

            colliderOn = GameObject.FindGameObjectsWithTag("colliderCommonArea");
            foreach (GameObject col in colliderOn) {
                col.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }
}
