/*
 * Runs the locked storage gate. When no zoom view is open, a click counts objects tagged
 * not_selected; if there are four and a slot carries the selected storage-key tag, that slot is
 * emptied and the gate opens after its animation. Any other click alternates between two hint
 * lines from the language text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class storageRoomDoor : MonoBehaviour
{
    public GameObject thisGate;
    public GameObject openGate;
    private int count;
    public AudioSource tapSound;
    private GameObject storageKey;
    private Image storageKeyImage;
    private int changeString;
    public Text newText;
    public GameObject textBG;
    public AudioSource gateOpenAudio;
    public Animator openGateAnim;

    public void OnMouseDown()
    {
        if (GameObject.FindGameObjectWithTag("zoom bg") == false)
        {
            counting();
            tapSound.Play();
            // For example, with five slots the count is 4 when the key slot carries the selected
            // tag and the other four carry not_selected.
            if (count == 4 && GameObject.FindGameObjectWithTag("inventory_storage_key_selected"))
            {
                storageKey = GameObject.FindWithTag("inventory_storage_key_selected");
                storageKeyImage = storageKey.GetComponent<Image>();
                // Emptying the slot means a transparent colour, no sprite, and the not_selected
                // tag again, so pickups that test sprite == null can reuse it.
                storageKeyImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                storageKeyImage.sprite = null;
                storageKeyImage.tag = "not_selected";
                StartCoroutine(gateOpen());
            }
            else
            {
                // changeString flips between 0 and 1, so consecutive failed clicks alternate
                // between line indices 65 and 66.
                if (changeString == 0)
                {
                    string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
                    newText.text = data[65];
                    newText.gameObject.SetActive(true);
                    textBG.SetActive(true);
                    changeString = 1;
                }
                else
                {
                    string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
                    newText.text = data[66];
                    newText.gameObject.SetActive(true);
                    textBG.SetActive(true);
                    changeString = 0;
                }
            }
        }
    }

    private void counting()
    {
        // The single lookup only decides the zero case; FindGameObjectsWithTag then counts the
        // active objects that have the tag.
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
        } else
        {
            count = 0;
            Debug.Log(count);
        }
    }

    private IEnumerator gateOpen()
    {
        openGateAnim.Play("gateAnim");
        gateOpenAudio.Play();
        // The 2.3 second wait lets the gate animation play before the open gate replaces this one.
        yield return new WaitForSeconds(2.3f);
        openGate.SetActive(true);
        Destroy(thisGate);
    }
   
}
