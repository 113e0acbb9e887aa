using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class controlDoorKeyClicked : MonoBehaviour
{
    public Text newText;
    private int changeString = 0;
    public float alpha = 255f;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    public GameObject textBG;
    /// <summary>
    /// Stays at 1 after the pickup branch, so every later click is ignored. This also keeps the
    /// condition from reading fixedStool again after it has been destroyed.
    /// </summary>
    private int beenClick = 0;
    public AudioSource tapSound;
    public GameObject fixedStool;
    GameObject[] colliderOff;
    public GameObject bg;
    public GameObject zoomObject;
    public AudioSource zoomAudio;
    GameObject[] colliderOn;
    public void OnMouseDown()
    {
        if (beenClick == 0)
        {
            // Both branches require that no "zoom bg" object is active; which one runs depends
            // only on whether fixedStool is active.
            if ((GameObject.FindWithTag("zoom bg")) == false && !fixedStool.activeSelf)
            {
                if (changeString == 0)
                {
                    tapSound.Play();
                    string[] lines = languageChange.TextFile.text.Split('\n');
                    newText.text = lines[14];
                    // Incremented and reset in the same call, so the net value stays 0 and
                    // captions keep alternating.
                    beenClick++;
                    textBG.gameObject.SetActive(true);
                    newText.gameObject.SetActive(true);
                    changeString = 1;
                    beenClick = 0;
                }

                else if (changeString == 1)
                {
                    tapSound.Play();
                    string[] lines = languageChange.TextFile.text.Split('\n');
                    newText.text = lines[15];
                    beenClick++;
                    textBG.gameObject.SetActive(true);
                    newText.gameObject.SetActive(true);
                    changeString = 0;
                    beenClick = 0;
                }
            }

            else if (beenClick == 0 && !(GameObject.FindWithTag("zoom bg")) && fixedStool.activeSelf)
            {
                beenClick++;
                zoomAudio.Play();
                // Destroy is deferred to the end of the frame, so fixedStool still exists for the
                // rest of this method.
                Destroy(fixedStool);
                bg.SetActive(true);
                zoomObject.SetActive(true);
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                string[] lines = languageChange.TextFile.text.Split('\n');
                newText.text = lines[16];
                // Only active colliders are found; any collider inactive now is not re-enabled by
                // the coroutine either.
                colliderOff = GameObject.FindGameObjectsWithTag("colroom1");

                foreach (GameObject thisCollider in colliderOff)
                {
                    thisCollider.GetComponent<BoxCollider2D>().enabled = false;
                }
                StartCoroutine(task());
            }
        }
    }

    IEnumerator task()
    {
        yield return new WaitForSeconds(1f);
        // After the wait, this object must still be active and the zoomed key must still be
        // showing. Otherwise nothing is stored, the colliders stay off and this object remains.
        if (gameObject.activeSelf && GameObject.Find("door_control_key_zoom"))
        {
            // These objects are looked up by exact name and must be active to be found; this is
            // independent of the fixedStool reference.
            Destroy(GameObject.Find("stool_fixed"));
            Destroy(GameObject.Find("door_control_key_dummy"));
            Destroy(GameObject.Find("door_control_key_zoom"));
            GameObject.FindWithTag("zoom bg").SetActive(false);
            // The first empty slot takes the key; with slots 1 to 3 filled it lands in slot 4. If
            // all five are full, the key is not stored, although its scene objects were already
            // destroyed above.
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>("inventory_door_control_key");
                slot1.tag = "not_selected";
            }
            else if (slot2.sprite == null)
            {
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>("inventory_door_control_key");
                slot2.tag = "not_selected";
            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>("inventory_door_control_key");
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>("inventory_door_control_key");
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>("inventory_door_control_key");
                slot5.tag = "not_selected";
            }
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");

            foreach (GameObject thisCollider in colliderOn)
            {
                thisCollider.GetComponent<BoxCollider2D>().enabled = true;
            }
            // Destroys the object this script is on, which also ends this coroutine.
            Destroy(gameObject);
        }
    }
}
