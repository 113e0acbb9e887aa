/*
 * On click, shows its own tutorial panel with heading and description lines from the language
 * text, after hiding the other tutorial-tagged objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventory : MonoBehaviour {

    public Text head;
    public Text desc;
    public GameObject _inventory;
    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play(); 
        // Splits the text on each click, so it reflects whatever languageChange.TextFile holds at
        // that moment.
        string[] fileText = languageChange.TextFile.text.Split('\n');
        head.text = fileText[140];
        desc.text = fileText[141];
        GameObject[] bg = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject g in bg)
        {
            g.gameObject.SetActive(false);
        }
        _inventory.SetActive(true);
    }
}
