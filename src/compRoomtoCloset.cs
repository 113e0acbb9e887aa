/*
 * Moves from the computer room to the closet room within one scene: a click plays footsteps and
 * the "fade" state, then after half a second shows the closet and hides the computer room.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class compRoomtoCloset : MonoBehaviour
{
    public GameObject closetRoom;
    public GameObject compRoom;
    public AudioSource footstep;    
    public Animator fadeToBlack;
    
   
    bool  isloaded; //show rewarded ad only once
    public void OnMouseDown()
    {
        if(!isloaded)
        {
            adManager.ShowRewarded();
             
            
        }
       // Set after the check, so only the first click on this instance calls
       // adManager.ShowRewarded.
       isloaded = true;
       StartCoroutine(changeRoom());
      
        
    }

    IEnumerator changeRoom()
    {
        footstep.Play();
        fadeToBlack.Play("fade");
        yield return new WaitForSeconds(.5f);
        //work on the same scene
        this.closetRoom.SetActive(true);
        compRoom.SetActive(false);
    }
}
