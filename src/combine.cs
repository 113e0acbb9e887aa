/*
 * Click handler that switches the tutorial view to its own panel, with the heading and description
 * filled from the language text.
 */
using UnityEngine;
using UnityEngine.UI;

public class combine : MonoBehaviour {
 
    public Text head;
    public Text desc;
    public GameObject _combine;
    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play(); 
        string[] fileText = languageChange.TextFile.text.Split('\n');
        // Indexes the newline-split text directly, so a file with fewer lines throws
        // IndexOutOfRangeException.
        head.text = fileText[146];
        desc.text = fileText[147];
        GameObject[] bg = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject g in bg)
        {
            g.gameObject.SetActive(false);
        }
        _combine.SetActive(true); 
    }
}
