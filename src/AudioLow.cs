/*
 * Clicking the low-volume icon raises the tagged background music to full volume, 1.0, and shows
 * only the full-volume icon.
 */
using UnityEngine;

public class AudioLow : MonoBehaviour
{
    public GameObject audionONLow;
    public GameObject audioMute;
    public GameObject audioFull;
    AudioSource audioGameobject;

    // Use this for initialization
    void Start()
    {
        // Found once at start, so the AudioBG object must already exist.
        audioGameobject = GameObject.FindWithTag("AudioBG").GetComponent<AudioSource>();

    }

    void OnMouseDown()
    {
        audioMute.SetActive(false);
        audionONLow.SetActive(false);
        audioFull.SetActive(true);
        audioGameobject.volume = 1f;
    }
}
