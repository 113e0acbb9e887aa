using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class storageRoomKeyClicked : MonoBehaviour
{
    private int count;
    public Text newText;
    public GameObject textBG;
    /// <summary>
    /// Flips between 0 and 1 so that repeated failed clicks alternate between the two hint lines.
    /// </summary>
    private int changeString;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    public AudioSource tapSound;
    private GameObject magnetString;
    private Image magnetStringImage;
    public GameObject zoomBG;
    public GameObject zoomObject;
    public AudioSource pickupAudio;
    /// <summary>
    /// This is the alpha given to a filled slot's colour; Color components normally lie in 0 to 1,
    /// where 1 is opaque.
    /// </summary>
    public float alpha = 255;

    public void OnMouseDown()
    {
        // The pickup is blocked while any object tagged zoom bg is active.
        if (GameObject.FindGameObjectWithTag("zoom bg") == false)
        {
            counting();
            // For example, with five slots the count is 4 when the combined item's slot carries
            // the selected tag and the other four carry not_selected.
            if(count == 4 && GameObject.FindGameObjectWithTag("inventory_string_and_magnet_selected"))
            {
                pickupAudio.Play();
                magnetString = GameObject.FindWithTag("inventory_string_and_magnet_selected");
                magnetStringImage = magnetString.GetComponent<Image>();
                magnetStringImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                magnetStringImage.sprite = null;
                // Resetting the tag puts the emptied slot back among the not_selected ones, and
                // the null sprite lets the slot search below reuse it.
                magnetStringImage.tag = "not_selected";
                zoomBG.SetActive(true);
                zoomObject.SetActive(true);
                newText.gameObject.SetActive(true);
                string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
                newText.text = data[70];
                textBG.SetActive(true);
                StartCoroutine(task());
            }
            else
            {
                if (changeString == 0)
                {
                    tapSound.Play();
                    string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
                    newText.text = data[68];
                    newText.gameObject.SetActive(true);
                    textBG.SetActive(true);
                    changeString = 1;
                }
                else
                {
                    tapSound.Play();
                    string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
                    newText.text = data[69];
                    newText.gameObject.SetActive(true);
                    textBG.SetActive(true);
                    changeString = 0;
                }
            }
        }
    }

    private void counting()
    {
        // A zero count is set directly when no tagged object is found; otherwise every active
        // tagged object is counted.
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
            Debug.Log(count);
        }
        else
        {
            count = 0;
            Debug.Log(count);
        }
    }

    private IEnumerator task()
    {
        yield return new WaitForSeconds(1f);
        // The zoom is closed through whichever active object carries the zoom bg tag at this
        // moment, not through the zoomBG field.
        GameObject.FindWithTag("zoom bg").SetActive(false);
        Object.Destroy(GameObject.Find("storage_room_key_zoom"));
        Object.Destroy(GameObject.Find("storage_room_key"));
        // The slots are filled first-empty-wins from 1 to 5; if none is free, the key is lost,
        // because its objects were already destroyed above.
        if (slot1.sprite == null)
        {
            slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot1.sprite = Resources.Load<Sprite>("inventory_storage_key");
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot2.sprite = Resources.Load<Sprite>("inventory_storage_key");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot3.sprite = Resources.Load<Sprite>("inventory_storage_key");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_storage_key");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_storage_key");
            slot5.tag = "not_selected";
        }
        // Runs after the slot step whether or not a slot was filled.
        collidersManager.enableCol();
    }
}
