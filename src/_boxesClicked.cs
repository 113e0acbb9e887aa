/*
 * Opens the boxes close-up on click, but only while no object tagged "zoom bg" is active, and then
 * disables the common-area colliders behind it.
 */
using UnityEngine;
using UnityEngine.UI;

public class _boxesClicked : MonoBehaviour {

    public GameObject bg;
    public GameObject boxesZoom;
    public GameObject wc1;

    public AudioSource tapSound;

    int beenClick;

    private GameObject[] colliderOff;

    private void OnMouseDown()
    {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
            tapSound.Play();
            beenClick = 1;
            bg.SetActive(true);
            boxesZoom.SetActive(true);
            // Unity's overridden Equals treats a destroyed object as null, so wc1 is shown only
            // while it still exists.
            if (!wc1.Equals(null)) {
                wc1.SetActive(true);
            }
            beenClick = 0;
            colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
            foreach (GameObject col in colliderOff) {
                col.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
