/*
 * Clicking plays a tap sound, starts the fadeMain animation and closes the application three
 * seconds later, once the fade has had time to play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class quitClickedMAin : MonoBehaviour
{

    public Animator fade;
    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play();
        StartCoroutine(fading());
    }

    IEnumerator fading()
    {

        fade.Play("fadeMain");
        yield return new WaitForSeconds(3f);
        Application.Quit();
    }
}
