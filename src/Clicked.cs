/*
 * Handles picking up the wrench. The first click is accepted only while no object tagged "zoom bg"
 * is active. It shows a zoomed view with a caption and hides the clickable sprite. One second
 * later a coroutine puts the wrench into the first empty inventory slot and removes the scene
 * objects. While the zoom is open, colliders tagged "colroom1" are switched off so nothing else in
 * the room reacts; they are switched back on once the item is stored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Clicked : MonoBehaviour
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
    /// Set to 1 on the first accepted click and never reset, so the pickup runs at most once per
    /// instance.
    /// </summary>
    private int beenClick = 0;
    public AudioSource pickupAudio;
    public void OnMouseDown()
    {
        if (beenClick == 0)
        {
            // GameObject.FindWithTag only returns active objects, so this passes only when no zoom
            // view is open anywhere.
            if ((GameObject.FindWithTag("zoom bg")) == false)
            {
                // Split always returns at least one element, so index 0 exists even for a one-line
                // text.
                string[] lines = languageChange.TextFile.text.Split('\n');
                newText.text = lines[0];
                pickupAudio.Play();
                bg.SetActive(true);
                beenClick++;
                zoomObject.SetActive(true);
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                // Alpha 0 hides the sprite but keeps the object and its collider until the
                // coroutine destroys it.
                thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                colliderOff = GameObject.FindGameObjectsWithTag("colroom1");

                foreach (GameObject thisCollider in colliderOff)
                {
                    thisCollider.GetComponent<BoxCollider2D>().enabled = false;
                }

                // The coroutine is tied to this MonoBehaviour and stops if its object is disabled
                // or destroyed before the second passes.
                StartCoroutine(task());
            }
        }
    }

    IEnumerator task()
    {
        yield return new WaitForSeconds(1f);
        // GameObject.Find only sees active objects. If the zoomed wrench was hidden or removed
        // during the wait, nothing below runs and the room colliders stay off.
        if (GameObject.Find("cell_room_wrench_zoom"))
        {
            GameObject.FindWithTag("zoom bg").SetActive(false);
            Destroy(GameObject.Find("cell_room_wrench_zoom"));
            // Slots are tried in order 1 to 5 and the first with no sprite gets the wrench; with
            // slots 1 and 2 filled it lands in slot 3. If all five are filled, no slot changes but
            // the rest still runs.
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>("inventory_wrench");
                // Filled slots carry this tag; lavaDoorClicked counts objects with it.
                slot1.tag = "not_selected";
            }
            else if (slot2.sprite == null)
            {
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>("inventory_wrench");
                slot2.tag = "not_selected";
            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>("inventory_wrench");
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>("inventory_wrench");
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>("inventory_wrench");
                slot5.tag = "not_selected";
            }
            // Looked up again because the search returns only active objects, so this set can
            // differ from colliderOff if objects changed during the wait.
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");

            foreach (GameObject thisCollider in colliderOn)
            {
                thisCollider.GetComponent<BoxCollider2D>().enabled = true;
            }
            Destroy(thisObject);
        }
    }
}
