/*
 * The closet zoom opens only while no object tagged "zoom bg" is active. A click then plays the
 * tap sound and shows the backdrop together with the zoom.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the closet padlock zoom with its line 91 and disables room colliders until a zoom-closing
/// script enables them again.
/// </summary>
public class closetDoorClicked : MonoBehaviour {

    public GameObject bg;
    public GameObject closetPuzleZoom;

    public AudioSource tapSound;

    int beenClick;

    private GameObject[] colliderOff;

    public GameObject textBG;
    public Text newText;

    private void OnMouseDown()
    {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {

            textBG.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            // Index 91 of the '\n'-split file is its 92nd line; closetDoorPuzzle shows index 92
            // once the lock opens.
            newText.text = linesInFile[91];

            tapSound.Play();
            beenClick = 1;
            bg.SetActive(true);
            closetPuzleZoom.SetActive(true);
            beenClick = 0;
            colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
            foreach (GameObject col in colliderOff) {
                col.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
