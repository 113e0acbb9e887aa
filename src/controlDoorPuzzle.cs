/*
 * Opens the control door when it is clicked while the control key is selected in the inventory.
 * Each click recounts "not_selected" objects. With a count of 4 and a selected key, it empties
 * that key's slot, hides this door, reveals the open door, the control box and the final object,
 * and then destroys this door.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlDoorPuzzle : MonoBehaviour {

    int count;
    public Text newText;
    public GameObject textBG;
    GameObject keyObject;
    Image keyImage;
    public GameObject thisObject;
    public GameObject opencontrolDoor;
    public GameObject bg;
    public GameObject keypad;
    public GameObject controlBox;
    public GameObject final;
    public AudioSource openDoorAudio;

    private void OnMouseDown()
    {
        counting();
        // The count covers every "not_selected" object in the scene, not just these slots, so the
        // selected item must also be the control key.
        if (count == 4 && GameObject.FindGameObjectWithTag("inventory_door_control_key_selected"))
        {
            openDoorAudio.Play();
            keyObject = GameObject.FindGameObjectWithTag("inventory_door_control_key_selected");
            keyImage = keyObject.GetComponent<Image>();
            // These three steps return the slot to the empty state (alpha 0, no sprite,
            // not_selected tag), so the pickup scripts can fill it again.
            keyImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            keyImage.sprite = null;
            keyImage.tag = "not_selected";

            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            thisObject.GetComponent<BoxCollider2D>().enabled = false;
            opencontrolDoor.SetActive(true);
            controlBox.SetActive(true);
            final.SetActive(true);
            Destroy(thisObject);

        }
    }

    /// <summary>
    /// Recomputes count from scratch on each click. When no object has the tag, the guard sets it
    /// to 0 instead of querying the array.
    /// </summary>
    void counting()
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

}
