/*
 * A click plays footsteps and a fade, then after half a second activates the common room and
 * deactivates the storage room; nothing blocks repeated clicks from starting more coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class storageTOcommon : MonoBehaviour
{
    public GameObject commonRoom;
    public GameObject storageRoom;
    public AudioSource footstep;
    public Animator fadeToBlack;

    public void OnMouseDown()
    {
        StartCoroutine(changeRoom());
    }
    IEnumerator changeRoom()
    {
        footstep.Play();
        fadeToBlack.Play("fade");
        yield return new WaitForSeconds(0.5f);
        commonRoom.SetActive(true);
        storageRoom.SetActive(false);

    }
}
