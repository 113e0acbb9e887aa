/*
 * When no zoom view is open, clicking the ladder plays a tap and shows a rewarded ad the first
 * time. It then fades to black and after half a second swaps the common room for the exit room.
 */
using UnityEngine;
using System.Collections;

public class commonRoomLadderClicked : MonoBehaviour {

	public GameObject commonRoom;
	public GameObject exitRoom;
	/// <summary>
	/// Blocks a second transition while one runs, and is cleared once the rooms are swapped.
	/// </summary>
	int beenClicked = 0;
	public AudioSource tapAudio;
	public Animator fadeToBlack;
    bool isloaded = false;

	public void OnMouseDown() {
		if(!GameObject.FindWithTag("zoom bg")) {
			if (beenClicked == 0) {
				tapAudio.Play();
				beenClicked = 1;
				StartCoroutine (changeRoom ());
			}
		}
	}

    IEnumerator changeRoom()
    {
        // isloaded limits the rewarded ad to the first transition from this component.
        if(!isloaded)
        {
            adManager.ShowRewarded();
        }
        isloaded = true;
        fadeToBlack.Play("fade");
        yield return new WaitForSeconds(0.5f);
        beenClicked = 0;
        commonRoom.SetActive(false);
        exitRoom.SetActive(true);
    }
}
