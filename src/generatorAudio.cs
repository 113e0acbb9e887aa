/*
 * Every frame, starts the generator sound when the basement object becomes active and stops it
 * when the basement becomes inactive.
 */
using UnityEngine;

public class generatorAudio : MonoBehaviour
{
    public AudioSource generatorOnAudio;
    public GameObject basement;
    /// <summary>
    /// True while waiting for the basement to appear, and false while the sound is playing, so each
    /// change calls Play or Stop only once.
    /// </summary>
    bool check = true;

    // Update is called once per frame
    void Update()
    {
        if(check && basement.activeSelf)
        {
            check = false;
            generatorOnAudio.Play();
        }
        else if(!check && !basement.activeSelf)
        {
            Debug.Log("stop");
            check = true;
            generatorOnAudio.Stop();
        }
    }
}
