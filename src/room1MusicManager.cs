using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the background music volume tied to the slider value, which Unity sliders hold from 0 to 1
/// by default.
/// </summary>
public class room1MusicManager : MonoBehaviour {

    public Slider bgVolume;
    AudioSource audioGameobject;

    // Use this for initialization
    void Start () {
        // Start expects an object tagged "AudioBG" to exist already; the Update check does not
        // cover this lookup.
        audioGameobject = GameObject.FindWithTag("AudioBG").GetComponent<AudioSource>();
        
    }
	
	// Update is called once per frame
	void Update () {
        if (GameObject.FindWithTag("AudioBG"))
        {
            audioGameobject.volume = bgVolume.value;
            } 
    }
}
