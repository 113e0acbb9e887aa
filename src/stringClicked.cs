using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class stringClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    public GameObject textBG;
    /// <summary>
    /// This is never reset, so the pickup runs at most once per instance.
    /// </summary>
    private int beenClick;
    public AudioSource tapAudio;
    GameObject[] colliderOff;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    public float alpha = 255;

    public void OnMouseDown()
    {
        if (beenClick == 0 && GameObject.FindWithTag("zoom bg") == false)
        {
            beenClick++;
            tapAudio.Play();
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
            // ToString on a string returns that same string, so this is just the line at index 71.
            newText.text = data[71].ToString();
            // The transparent colour hides the world sprite at once; the objects themselves are
            // destroyed a second later.
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            // StartCoroutine runs task up to its first yield at once; because the wait comes
            // first, the colliders below are disabled before any of task's work.
            StartCoroutine(task());
            colliderOff = GameObject.FindGameObjectsWithTag("colliderStorage");
            foreach (GameObject col in colliderOff)
                col.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    private IEnumerator task()
    {
        yield return new WaitForSeconds(1f);
        bg.SetActive(false);
        Object.Destroy(GameObject.Find("string_zoom"));
        Object.Destroy(GameObject.Find("string"));
        // The slots are tried from 1 to 5; if all five are full, the string is not stored, even
        // though its objects are destroyed.
        if (slot1.sprite == null)
        {
            slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot1.sprite = Resources.Load<Sprite>("inventory_string");
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot2.sprite = Resources.Load<Sprite>("inventory_string");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot3.sprite = Resources.Load<Sprite>("inventory_string");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_string");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_string");
            slot5.tag = "not_selected";
        }
        // Colliders are re-enabled through collidersManager even though they were disabled here by
        // tag directly.
        collidersManager.enableCol();
    }
}
