/*
 * On click, plays a tap sound, fills the heading and description from two lines of the current
 * language text, hides tutorial-tagged objects, then opens its own panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Goal : MonoBehaviour {

    public Text head;
    public Text desc;
    public GameObject _goal;
    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play(); 
        string[] fileText = languageChange.TextFile.text.Split('\n');
        head.text = fileText[136];
        desc.text = fileText[137];
        GameObject[] bg = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject g in bg)
        {
            g.gameObject.SetActive(false);
        }
        // Activated after the hide loop, so it stays visible even if it carries the tutorial tag.
        _goal.SetActive(true); 
    }
}
