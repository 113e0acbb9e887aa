using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class wallClueClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public GameObject zoomBG;
    public GameObject zoomObject;
    /// <summary>
    /// This blocks new clicks until task resets it to 0 after the three-second zoom.
    /// </summary>
    private int beenClick;
    private int changeString;
    public AudioSource tapSound;
    GameObject[] colliderOff;

    public void OnMouseDown()
    {
        if (beenClick == 0 && GameObject.FindWithTag("zoom bg") == false)
        {
            if (changeString == 0)
            {
                tapSound.Play();
                string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
                newText.text = data[58].ToString();
                beenClick++;
                StartCoroutine(task());
                changeString = 1;
            }
            else if (changeString == 1)
            {
                tapSound.Play();
                string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
                newText.text = data[59].ToString();
                beenClick++;
                StartCoroutine(task());
                changeString = 0;
            }
        }
    }

    private IEnumerator task()
    {
        zoomObject.SetActive(true);
        zoomBG.SetActive(true);
        textBG.gameObject.SetActive(true);
        newText.gameObject.SetActive(true);
        // This call is paired with the enableColStorage call after the wait, so the storage
        // colliders are off only while the zoom is shown.
        collidersManager.disableColStorage();
        yield return new WaitForSeconds(3f);
        collidersManager.enableColStorage();
        // The text and its background are left active here, so they stay up until something else
        // hides them.
        zoomObject.SetActive(false);
        zoomBG.SetActive(false);
        beenClick = 0;
    }
}
