/*
 * Opens the lava door when it is clicked while the lava door key is selected in the inventory.
 * Each click recounts "not_selected" objects. With exactly 4 and an object tagged
 * "lava_door_key_selected", it plays the tap sound and scans the five slots. The first slot whose
 * sprite is named "lava_door_key_selected" is emptied, the closed door is swapped for the open
 * one, the hammer appears and this puzzle object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class lavaDoorPuzzle : MonoBehaviour {

    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    /// <summary>
    /// wrench() rewrites this value on every click; it is never accumulated.
    /// </summary>
    public int count;
    public GameObject lavaDoorOpen;
    public GameObject lavaDoorClosed;
    public GameObject hammer;
    public AudioSource tapSound;
    private void OnMouseDown()
    {
        wrench();
       
        // Example: four slots tagged not_selected plus one holding the selected key give a count
        // of 4. Any other not_selected object in the scene raises the count to 5, and the click
        // does nothing.
        if (count == 4 && GameObject.FindWithTag("lava_door_key_selected"))
        {
            tapSound.Play();
            countoneOK();
        }
    }

    /// <summary>
    /// Uses the same tally as the control door: the number of objects tagged not_selected, or 0
    /// when there are none.
    /// </summary>
    void wrench()
    {
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
        }
        else
        {
            count = 0;
        }
    }

    /// <summary>
    /// The selection is checked by tag, but the slot to clear is found by sprite name. If no slot's
    /// sprite has that name, the click only plays the sound.
    /// </summary>
    void countoneOK()
    {

        // The null check comes first, so an empty slot is skipped instead of reading a name from a
        // null sprite.
        if (slot1.sprite != null && slot1.sprite.name == "lava_door_key_selected")
        {
            lavaDoorClosed.SetActive(false);
            lavaDoorOpen.SetActive(true);
            hammer.SetActive(true);

            slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            slot1.sprite = null;
            slot1.tag = "not_selected";
            
            // Destroying the puzzle object ends its clicks. The later branches are else-ifs, so at
            // most one slot is cleared.
            Destroy(this.gameObject);
        }
        else if (slot2.sprite != null && slot2.sprite.name == "lava_door_key_selected")
        {
            lavaDoorClosed.SetActive(false);
            lavaDoorOpen.SetActive(true);
            hammer.SetActive(true);

            slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            slot2.sprite = null;
            slot2.tag = "not_selected";
            Destroy(this.gameObject);
        }
        else if (slot3.sprite != null && slot3.sprite.name == "lava_door_key_selected")
        {
            lavaDoorClosed.SetActive(false);
            lavaDoorOpen.SetActive(true);
            hammer.SetActive(true);

            slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            slot3.sprite = null;
            slot3.tag = "not_selected";
            Destroy(this.gameObject);
        }
        else if (slot4.sprite != null && slot4.sprite.name == "lava_door_key_selected")
        {
            lavaDoorClosed.SetActive(false);
            lavaDoorOpen.SetActive(true);
            hammer.SetActive(true);

            slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            slot4.sprite = null;
            slot4.tag = "not_selected";
            Destroy(this.gameObject);
        }
        else if (slot5.sprite != null && slot5.sprite.name == "lava_door_key_selected")
        {
            lavaDoorClosed.SetActive(false);
            lavaDoorOpen.SetActive(true);
            hammer.SetActive(true);

            slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            slot5.sprite = null;
            slot5.tag = "not_selected";
            Destroy(this.gameObject);
        }

    }
}
