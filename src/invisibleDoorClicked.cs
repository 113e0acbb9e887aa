/*
 * Each click plays a fade animation and footstep sound, then after half a second shows the
 * basement and hides room1. adManager.ShowRewarded is called only on the first click of this
 * instance.
 */
using UnityEngine;
using System.Collections;

public class invisibleDoorClicked : MonoBehaviour
{
    public GameObject room1;
    public GameObject basement;
    public AudioSource footstep;
    public Animator fadeToBlack;
    /// <summary>
    /// Set on the first run; later runs skip the ad call but still switch rooms.
    /// </summary>
    bool isloaded = false;
    public void OnMouseDown()
    {
        // Each click starts its own coroutine, so rapid clicks repeat the fade and the switch.
        StartCoroutine(ChangeScene());
    }

    IEnumerator ChangeScene()
    {
        if (isloaded == false)
        {
            adManager.ShowRewarded();
        }
        isloaded = true;
        fadeToBlack.Play("fade");
        footstep.Play();
        yield return new WaitForSeconds(0.5f);
        basement.SetActive(true);
        room1.SetActive(false);
    }
}
