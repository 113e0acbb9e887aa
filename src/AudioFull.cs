/*
 * Clicking the full-volume icon pauses the background music found through the AudioBG tag, and
 * shows only the mute icon.
 */
using UnityEngine;

public class AudioFull : MonoBehaviour
{
    public GameObject audionONLow;
    public GameObject audioMute;
    public GameObject audioFull;
    AudioSource audioGameobject;

    // Use this for initialization
    void Start()
    {
        // The lookup runs once at start, so an object tagged AudioBG with an AudioSource must
        // already exist by then.
        audioGameobject = GameObject.FindWithTag("AudioBG").GetComponent<AudioSource>();

    }

    void OnMouseDown()
    {
        audioMute.SetActive(true);
        audionONLow.SetActive(false);
        audioFull.SetActive(false);
        audioGameobject.Pause();
    }
}
