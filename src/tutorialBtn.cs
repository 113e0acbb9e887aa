/*
 * Clicking opens the tutorial. It fills the tutorial and exit text from zero-based entries 148 and
 * 149 of languageChange's text file, then hides the language, quit, slider and settings objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class tutorialBtn : MonoBehaviour
{

    public GameObject languages, languageBtn;
    public GameObject quitBtn;
    public GameObject tutorial;
    public GameObject slider, settings;

    public Text txtTutorial;
    public Text txtExit;

    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play();
        // Splitting on '\n' keeps any '\r' at the end of each entry. The file needs at least 150
        // lines, or the indexing below throws.
        string[] lines = languageChange.TextFile.text.Split('\n');
        txtTutorial.text = lines[148];
        txtExit.text = lines[149];
        languages.SetActive(false);
        languageBtn.SetActive(false);
        quitBtn.SetActive(false);
        slider.SetActive(false);
        settings.SetActive(false);
        tutorial.SetActive(true);
    }
}
