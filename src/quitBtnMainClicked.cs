/*
 * Clicking this switches from the main settings panel to the quit confirmation panel, hides the
 * slider canvas and shows the quit text in the current language.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class quitBtnMainClicked : MonoBehaviour {

    public GameObject settingsMain, settingsQuit, sliderCanvas;
    public AudioSource tapAudio;
    public GameObject settingsButton;
    BoxCollider2D colliderOff;

    public GameObject englishQ, frenchQ, japaneseQ, mandarinQ, russianQ, spanishQ;
    public GameObject englishM, frenchM, japaneseM, mandarinM, russianM, spanishM;

    public void OnMouseDown()
    {
        tapAudio.Play();
        settingsMain.SetActive(false);
        settingsQuit.SetActive(true);
        sliderCanvas.SetActive(false);

        // The M flags tell which language is current, and the first active one picks which Q text
        // to show. If none is active, the quit panel opens with no text object turned on.
        if (englishM.activeSelf)
        {
            englishQ.SetActive(true);
        }
        else if (frenchM.activeSelf)
        {
            frenchQ.SetActive(true);
        }
        else if (japaneseM.activeSelf)
        {
            japaneseQ.SetActive(true);
        }
        else if (mandarinM.activeSelf)
        {
            mandarinQ.SetActive(true);
        }
        else if (russianM.activeSelf)
        {
            russianQ.SetActive(true);
        }
        else if (spanishM.activeSelf)
        {
            spanishQ.SetActive(true);
        }
    }
}
