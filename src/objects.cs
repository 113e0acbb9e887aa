/*
 * Tap handler that fills the heading and description from the language text, hides the
 * tutorial-tagged objects and then shows its own panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class objects : MonoBehaviour
{
    public Text head;
    public Text desc;
    public GameObject _objects;
    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play(); 
        string[] fileText = languageChange.TextFile.text.Split('\n');
        head.text = fileText[142];
        desc.text = fileText[143];
        GameObject[] bg = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject g in bg)
        {
            // Deactivates each match, so the panel enabled below is the only one of them left
            // visible.
            g.gameObject.SetActive(false);
        }
        _objects.SetActive(true);
    }
}
