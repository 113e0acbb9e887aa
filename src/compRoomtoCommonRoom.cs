/*
 * Same switch as compRoomtoCloset but to the common room and with no ad: footsteps and "fade"
 * start, then after 0.5 seconds the rooms swap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class compRoomtoCommonRoom : MonoBehaviour
{

    public GameObject commonRoom;
    public GameObject compRoom;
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
        yield return new WaitForSeconds(.5f);
        commonRoom.SetActive(true);
        compRoom.SetActive(false);
    }


    
}
