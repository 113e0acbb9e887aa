/*
 * Clicking the settings button opens the settings menu and slider canvas, plays a tap sound, and
 * hides the settings and play buttons while the menu is open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class settings : MonoBehaviour {

    public GameObject _settingsMenu;
    public GameObject _settingsBtn;
    public GameObject _playBtn;
    public AudioSource tapAudio;
    public GameObject sliderCanvas;

    public void OnMouseDown()
    {
        tapAudio.Play();
        sliderCanvas.SetActive(true);
        _settingsMenu.SetActive(true);
        _settingsBtn.SetActive(false);
        _playBtn.SetActive(false);
    }
}
