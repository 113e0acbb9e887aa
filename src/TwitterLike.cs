/*
 * A tap plays a sound, then after one second the coroutine calls the shared Twitter action and
 * hides the hourglass object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TwitterLike : MonoBehaviour {
    public AudioSource tapSound;

    public Animator hourglass;

    void OnMouseDown()
    {
        tapSound.Play();
        StartCoroutine(Task());
    }
    IEnumerator Task()
    {
        yield return new WaitForSeconds(1);
        FbTwitterController.Twitter();
        hourglass.gameObject.SetActive(false);
    }
}
