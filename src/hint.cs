/*
 * Mouse-down handler that plays a tap sound, puts a heading line and a description line from the
 * language text into place, hides tutorial-tagged objects and shows its panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class hint : MonoBehaviour {

    public Text head;
    public Text desc;
    public GameObject _hint;
    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play(); 
        string[] fileText = languageChange.TextFile.text.Split('\n');
        head.text = fileText[138];
        desc.text = fileText[139];
        // Finds only active tagged objects, so panels that are already hidden are skipped.
        GameObject[] bg = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject g in bg)
        {
            g.gameObject.SetActive(false);
        }
        _hint.SetActive(true); 
    }
}
