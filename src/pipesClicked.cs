using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class pipesClicked : MonoBehaviour {
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    public GameObject textBG;
    private int beenClick= 0;

    public AudioSource tapAudio;
	public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    /// <summary>
    /// Both arrays are refilled by tag search at the moment of use, so they do not have to hold the
    /// same objects.
    /// </summary>
    private GameObject[] colliderOff;
    private GameObject[] colliderOn;
    public float alpha = 255;

    public void OnMouseDown()
    {
        // Clicks are ignored while a zoom view is open, whether it is found by the tag "zoom bg"
        // or by the drawer zoom's object name.
        if (beenClick == 0 && GameObject.FindWithTag("zoom bg")==null && GameObject.Find("zoom_bg_drawer") == null)
        {
            // beenClick never goes back to 0, so the pickup happens once.
            beenClick++;
            tapAudio.Play();
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);

            string[] linesInFile = languageChange.TextFile.text.Split('\n');

            newText.text = linesInFile[30];
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            // Each object tagged collider needs a BoxCollider2D for this loop to run without a
            // null reference.
            colliderOff = GameObject.FindGameObjectsWithTag("collider");
            foreach (GameObject col in colliderOff)
            {
                col.GetComponent<BoxCollider2D>().enabled = false;
            }

            // The generator and its broken hose are found by name and are optional, so they are
            // switched only if present.
            if (GameObject.Find("generator"))
            {
                GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
            }

            if (GameObject.Find("generator_broken_hose"))
            {
                GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;
            }

            StartCoroutine(task());

        }
    }

    /// <summary>
    /// Finishes the pickup after the one-second zoom. The tap and caption shown in OnMouseDown stay
    /// up until then.
    /// </summary>
    IEnumerator task()
    {   
        yield return new WaitForSeconds(1);

        bg.SetActive(false);
        // Both objects are found by name, so renaming pipes_zoom or pipes in the scene would leave
        // them in place.
        Destroy(GameObject.Find("pipes_zoom"));
        Destroy(GameObject.Find("pipes"));
        // Slots are tried in order 1 to 5. The first with a null sprite gets the pipes icon and
        // the not_selected tag, which the pole sequence counts. If all are full, nothing is added.
        if (slot1.sprite == null)
        {
            slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);

            slot1.sprite = Resources.Load<Sprite>("inventory_pipes");
            slot1.tag = "not_selected";

        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);

            slot2.sprite = Resources.Load<Sprite>("inventory_pipes");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);

            slot3.sprite = Resources.Load<Sprite>("inventory_pipes");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_pipes");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_pipes");
            slot5.tag = "not_selected";
        }
        // Re-enables by the same tag search as in OnMouseDown, so any object tagged collider ends
        // up enabled.
        colliderOn = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject col in colliderOn)
        {
            col.GetComponent<BoxCollider2D>().enabled = true;
        }

        if (GameObject.Find("generator"))
        {
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        }

        if (GameObject.Find("generator_broken_hose"))
        {
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
