/*
 * Clicking hides the main settings panel and slider canvas, opens the quit panel with a tap sound
 * and shows the quit text matching the active language flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class quitGame : MonoBehaviour {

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

        // Flags are checked starting with English, and the first active one wins. If none is
        // active, the quit panel opens without any text object shown.
        if (englishM.activeSelf)
        {
            englishQ.SetActive(true);
        }
        else if (frenchM.activeSelf)
        {
            frenchQ.SetActive(true);
        } else if (japaneseM.activeSelf)
        {
            japaneseQ.SetActive(true);
        } else if(mandarinM.activeSelf)
        {
            mandarinQ.SetActive(true);
        } else if(russianM.activeSelf)
        {
            russianQ.SetActive(true);
        } else if(spanishM.activeSelf)
        {
            spanishQ.SetActive(true);
        }
    }
}
