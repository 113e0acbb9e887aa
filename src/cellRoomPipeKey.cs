using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class cellRoomPipeKey : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public GameObject cellRoomPipeEmpty;
    public GameObject toiletTank;
    public GameObject toiletLever;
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
    /// A one-shot guard that is never reset, so only the first click does anything.
    /// </summary>
    private int beenClicked = 0;
    public AudioSource tapSound;
    public void OnMouseDown()
    {
        // No check for an open zoom view is made here, so the click is accepted even while another
        // zoom is showing.
        if (beenClicked == 0)
        {
            tapSound.Play();
            beenClicked++;
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            // Nothing in this script hides the empty-pipe object again, so it stays active after
            // the key is taken.
            cellRoomPipeEmpty.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] lines = languageChange.TextFile.text.Split('\n');
            newText.text = lines[18];
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            // Nothing in this script reactivates toiletTank or toiletLever.
            toiletTank.SetActive(false);
            toiletLever.SetActive(false);
            // Only active objects are returned. Each one needs a BoxCollider2D, or GetComponent
            // returns null and the loop throws.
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
        // If "lavatory_door_key_zoom" is no longer active after the wait, the key is not stored
        // and the colliders stay disabled.
        if (GameObject.Find("lavatory_door_key_zoom"))
        {
            // Assumes an active "zoom bg" object exists; with none, FindWithTag returns null and
            // this call throws NullReferenceException.
            GameObject.FindWithTag("zoom bg").SetActive(false);
            Destroy(GameObject.Find("lavatory_door_key_zoom"));
            // The first slot without a sprite takes the key; if slot 1 already holds the wrench,
            // the key goes to slot 2. Resources.Load returns null when no sprite exists at that
            // path, which leaves the slot looking empty.
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>("lava_door_key");
                slot1.tag = "not_selected";
            }
            else if (slot2.sprite == null)
            {
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>("lava_door_key");
                slot2.tag = "not_selected";
            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>("lava_door_key");
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>("lava_door_key");
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>("lava_door_key");
                slot5.tag = "not_selected";
            }
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");

            foreach (GameObject thisCollider in colliderOn)
            {
                thisCollider.GetComponent<BoxCollider2D>().enabled = true;
            }
            // Runs only when the zoomed key was found, so the pipe object survives if the branch
            // was skipped.
            Destroy(thisObject);
        }
    }
}
