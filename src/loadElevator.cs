/*
 * Moves the view from the basement to the elevator. A click starts a footstep sound and a fade
 * animation, then after half a second hides the basement and the invisible door and shows the
 * elevator. A rewarded ad is requested only on the first click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loadElevator : MonoBehaviour {

	public GameObject basement;
    public GameObject elevator;
    public GameObject inviDoor;
	public Animator fadeToBlack;
    public AudioSource footstep;
    private bool isloaded = false;


	public void OnMouseDown()
	{
			// isloaded only gates the ad; the scene change and the tag swap below run on every
			// click.
			if (!isloaded)
			{ 
				adManager.ShowRewarded();
			}

			isloaded = true;

			StartCoroutine(ChangeScene());

			// Retags the opening elevator as closing so that scripts searching by tag see the new
			// state.
			if (GameObject.FindWithTag("elevatorOpening"))
			{
				GameObject.FindWithTag("elevatorOpening").tag = "elevatorClose";
			}
	}

	IEnumerator ChangeScene()
	{
			footstep.Play();
            fadeToBlack.Play("fade");
            // Half a second gives the fade time to cover the screen before the objects switch.
            yield return new WaitForSeconds(.5f);
            basement.SetActive(false);
			elevator.SetActive(true);
            inviDoor.SetActive(false);
        
	}
}
