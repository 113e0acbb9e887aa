/*
 * On click, plays a tap sound, sets the heading and description from two language text lines,
 * hides the tutorial-tagged objects and shows its settings panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class settingsTut : MonoBehaviour {
    public Text head;
    public Text desc;
    public GameObject _settings;
    public AudioSource tapAudio;
    /// <summary>
    /// Unity calls this when the mouse is pressed over this object's collider.
    /// </summary>
    void OnMouseDown()
    {
        tapAudio.Play(); 
        string[] fileText = languageChange.TextFile.text.Split('\n');
        head.text = fileText[144];
        desc.text = fileText[145];
        GameObject[] bg = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject g in bg)
        {
            g.gameObject.SetActive(false);
        }
        _settings.SetActive(true); 
    }
}
