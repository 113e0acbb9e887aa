/*
 * Handles clicks on the zoom background. When an object tagged zoom bg is active, it plays a tap
 * sound and, if the cabinet puzzle zoom is open, closes that zoom along with itself and the
 * message. It then re-enables every colliderStorage-tagged collider.
 */
using UnityEngine;
using UnityEngine.UI;

public class zoom_bg_storage : MonoBehaviour
{
    public GameObject text;
    public GameObject textBG;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    GameObject[] colliderOn;
    public AudioSource tapSound;
    public float alpha = 255;
    private void OnMouseDown()
    {
        if (GameObject.FindWithTag("zoom bg") == true)
        {
            tapSound.Play();
            // GameObject.Find only returns active objects, so this branch runs only while
            // cabinet_puzzle_zoom is shown; for other zooms, the background stays open.
            if (gameObject.activeSelf == true && GameObject.Find("cabinet_puzzle_zoom")) { 
                gameObject.SetActive(false);
                text.SetActive(false);
                textBG.SetActive(false);
                GameObject.Find("cabinet_puzzle_zoom").SetActive(false);
            }
            colliderOn = GameObject.FindGameObjectsWithTag("colliderStorage");
            foreach (GameObject col in colliderOn)
            {
                col.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }
}
