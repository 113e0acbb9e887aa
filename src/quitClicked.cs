/*
 * Clicking plays a tap sound, starts the fadetoquit animation and closes the application three
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class quitClicked : MonoBehaviour
{

    public Animator fade;
    public AudioSource tapAudio;

    void OnMouseDown()
    {
        tapAudio.Play();
        StartCoroutine(fading());
    }

    /// <summary>
    /// The three-second wait gives the fade time to play before Application.Quit runs.
    /// </summary>
    IEnumerator fading()
    {

        fade.Play("fadetoquit");
        yield return new WaitForSeconds(3f);
        Application.Quit();
    }
}
