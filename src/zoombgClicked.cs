/*
 * Closes the zoom view when its background is clicked. It plays a tap and, if the carvings clue is
 * showing, hides this background, the text, the text panel and the clue. Whether or not the clue
 * was showing, it then re-enables every box collider tagged "collider", the generator and broken
 * hose colliders and, if it exists, the open drawer's polygon collider.
 */
using UnityEngine;
using UnityEngine.UI;

public class zoombgClicked : MonoBehaviour
{
    public GameObject text;
    public GameObject textBG;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    GameObject[] colliderOff;
    public AudioSource tapSound;
    public float alpha = 255;

    private void OnMouseDown()
    {
        // This check finds any active object tagged "zoom bg", not necessarily this one.
        if (GameObject.FindWithTag("zoom bg"))
        {
            tapSound.Play();
            if (this.gameObject.activeSelf)
            {
                if (GameObject.Find("carvings_clue"))
                {
                    this.gameObject.SetActive(false);
                    text.SetActive(false);
                    textBG.SetActive(false);
                    GameObject.Find("carvings_clue").SetActive(false);
                }
            }
            colliderOff = GameObject.FindGameObjectsWithTag("collider");
            foreach (GameObject GO in colliderOff)
            {
                GO.GetComponent<BoxCollider2D>().enabled = true;
            }
            // Both generator objects must be active here, because GameObject.Find only returns
            // active objects.
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
            if (GameObject.Find("drawer_open"))
            {
                GameObject.Find("drawer_open").GetComponent<PolygonCollider2D>().enabled = true;
            }
        }
    }
} 
