/*
 * Clicking the mute icon starts the background music with Play at volume 0.4 and shows only the
 * low-volume icon.
 */
using UnityEngine;

public class AudioMute : MonoBehaviour
{
    public GameObject audionONLow;
    public GameObject audioMute;
    public GameObject audioFull;
    AudioSource audioGameobject;

    // Use this for initialization
    void Start()
    {
        audioGameobject = GameObject.FindWithTag("AudioBG").GetComponent<AudioSource>();

    }

    void OnMouseDown()
    {
        audioMute.SetActive(false);
        audionONLow.SetActive(true);
        audioFull.SetActive(false);
        audioGameobject.Play();
        // With the other two icon scripts this forms a cycle: full pauses, mute plays at 0.4, low
        // sets 1.0.
        audioGameobject.volume = 0.4f;
    }
}
