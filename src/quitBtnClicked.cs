/*
 * Clicking the settings quit button closes the settings menu and slider canvas, hides the
 * hourglass and brings back the settings and play buttons, with a tap sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class quitBtnClicked : MonoBehaviour {

    public GameObject _settingsMenu;
    public GameObject _settingsBtn;
    public GameObject _playBtn;
    public AudioSource tapAudio;
    public GameObject canvasSlider, hourglass;

    public void OnMouseDown()
    {
        if (hourglass.activeSelf)
        {
            hourglass.SetActive(false);
        }
        tapAudio.Play();
        _settingsMenu.SetActive(false);
        _settingsBtn.SetActive(true);
        _playBtn.SetActive(true);
        canvasSlider.SetActive(false);
    }
}
