/*
 * Each frame, finds the object tagged AudioBG and sets its AudioSource volume to the slider's
 * current value.
 */
using UnityEngine;
using UnityEngine.UI;

public class bgvolumeControl: MonoBehaviour {

    public Slider bgVolume;
    private AudioSource audioGameobject;

    void Start()
    {
        
    }

    void Update()
    {
        // The lookup runs every frame, so a background source that appears later in play still
        // picks up the slider value; with no tagged object, nothing happens.
        if (GameObject.FindWithTag("AudioBG"))
        {
            audioGameobject = GameObject.FindWithTag("AudioBG").GetComponent<AudioSource>();
            audioGameobject.volume = bgVolume.value;
        }
    }
}
