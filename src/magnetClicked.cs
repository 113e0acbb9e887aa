using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class magnetClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    public GameObject textBG;
    /// <summary>
    /// Counts accepted clicks and is never reset, so the pickup runs at most once per instance.
    /// </summary>
    private int beenClick;
    public AudioSource tapAudio;
    GameObject[] colliderOff;
    public float alpha = 255;

    public void OnMouseDown()
    {
        // FindWithTag returns null when no active object has the tag, and the implicit bool
        // conversion makes "== false" true only then, so the pickup is blocked while any zoom view
        // is open.
        if (beenClick == 0 && GameObject.FindWithTag("zoom bg") == false)
        {
            beenClick++;
            tapAudio.Play();
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
            newText.text = data[60];
            // A fully transparent colour hides the world sprite at once, before the delayed
            // destroy removes it.
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            collidersManager.disableCol();
            StartCoroutine(task());
        }
    }
    private IEnumerator task()
    {
        yield return new WaitForSeconds(1f);
        bg.SetActive(false);
        Object.Destroy(GameObject.Find("magnet_zoom"));
        Object.Destroy(GameObject.Find("magnet"));
        // Slots are tried in order from 1 to 5, and the first with no sprite gets the magnet; if
        // all five are full, nothing is stored, but the magnet objects have already been
        // destroyed.
        if (slot1.sprite == null)
        {
            slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot1.sprite = Resources.Load<Sprite>("inventory_magnet");
            // The not_selected tag marks a slot as holding an item that is not selected; other
            // scripts count this tag to check the selection state.
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot2.sprite = Resources.Load<Sprite>("inventory_magnet");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot3.sprite = Resources.Load<Sprite>("inventory_magnet");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_magnet");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_magnet");
            slot5.tag = "not_selected";
        }
        collidersManager.enableCol();
    }

}
