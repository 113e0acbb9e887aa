/*
 * On click, plays a tap sound and brings back the settings screen: it shows the language, quit,
 * slider and settings objects, clears both caption texts, and hides every tutorial-tagged object
 * and the tutorial root.
 */
using UnityEngine;
using UnityEngine.UI;

public class exitBtn : MonoBehaviour {

    public GameObject languages, languageBtn, quitBtn, tutorial, slider, settings;
    public AudioSource tapAudio;
    public Text exitTxt, tutorialTxt;

    void OnMouseDown()
    {
        tapAudio.Play(); 
        languages.SetActive(true);
        languageBtn.SetActive(true);
        quitBtn.SetActive(true);
        slider.SetActive(true);
        this.settings.SetActive(true);
        exitTxt.text = string.Empty;
        tutorialTxt.text = string.Empty;
        GameObject[] bg = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject g in bg)
        {
            g.gameObject.SetActive(false);
        }
        // Deactivated after the tag search, which finds only active objects.
        tutorial.SetActive(false);
    }
}
