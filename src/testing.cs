/*
 * A click spawns a copy of the assigned animation object and plays the test sound four times, half
 * a second apart. The copy is destroyed one second after the last play, 2.5 seconds after the
 * click, and each click makes its own copy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class testing : MonoBehaviour
{
    public GameObject _animation;
    public AudioSource _audiotest;
    


    public void OnMouseDown()
    {
        StartCoroutine(PlayAudio());
    }
    
    IEnumerator PlayAudio()
    {
        GameObject clone = Instantiate(_animation);
        _audiotest.Play();
        yield return new WaitForSeconds(0.5f);
        _audiotest.Play();
        yield return new WaitForSeconds(0.5f);
        _audiotest.Play();
        yield return new WaitForSeconds(0.5f);
        _audiotest.Play();
        yield return new WaitForSeconds(1f);
        Destroy(clone);
    }
}
