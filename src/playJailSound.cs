/*
 * Exposes one public method that plays the jail door sound, for other code or events to call.
 */
using UnityEngine;

public class playJailSound : MonoBehaviour {

    public AudioSource jailOpenDoorsound;
    
    public void jailDoorSound()
    {
        jailOpenDoorsound.Play();
    }
}
