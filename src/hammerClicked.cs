using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class hammerClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    GameObject[] colliderOff;
    GameObject[] colliderOn;
    public float alpha = 255f;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    public GameObject textBG;
    /// <summary>
    /// A one-shot guard; it is never reset.
    /// </summary>
    private int beenClicked = 0;
    public AudioSource tapSound;

    public void OnMouseDown()
    {
        // No check for an open zoom view is made, so this click works even while another zoom is
        // showing.
        if (beenClicked == 0)
        {
            tapSound.Play();
            beenClicked++;
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] lines = languageChange.TextFile.text.Split('\n');
            newText.text = lines[17];
            // Alpha 0 makes the sprite invisible while it stays clickable until destroyed.
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            colliderOff = GameObject.FindGameObjectsWithTag("colroom1");

            foreach (GameObject thisCollider in colliderOff)
            {
                thisCollider.GetComponent<BoxCollider2D>().enabled = false;
            }

            StartCoroutine(task());
        }
    }

    IEnumerator task()
    {
        yield return new WaitForSeconds(1f);
        // If "hammer_zoom" is no longer active after the wait, nothing below runs and the
        // colliders stay disabled.
        if (GameObject.Find("hammer_zoom"))
        {
            // Needs an active "zoom bg" object; with none, FindWithTag returns null and this call
            // throws NullReferenceException.
            GameObject.FindWithTag("zoom bg").SetActive(false);
            Destroy(GameObject.Find("hammer_zoom"));
            // The slots are scanned in order; with slots 1 and 2 filled the hammer goes to slot 3.
            // If all five are filled, the hammer is simply not stored.
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>("hammer_inv");
                slot1.tag = "not_selected";
            }
            else if (slot2.sprite == null)
            {
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>("hammer_inv");
                slot2.tag = "not_selected";
            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>("hammer_inv");
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>("hammer_inv");
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>("hammer_inv");
                slot5.tag = "not_selected";
            }
            // A fresh search, because only objects active at this moment are returned.
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");

            foreach (GameObject thisCollider in colliderOn)
            {
                thisCollider.GetComponent<BoxCollider2D>().enabled = true;
            }
            Destroy(thisObject);
        }
    }
}
