/*
 * Every click plays a tap sound. When the ladder object is active, the click fades and after 0.5
 * seconds switches from the common room to the exit room, showing a rewarded ad the first time.
 * Otherwise, if no zoom view is open, clicks alternate the message box between the language-file
 * lines at indices 72 and 73.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class commonRoomtoExit : MonoBehaviour {

	public GameObject commonRoom;
	public AudioSource tapAudio;
	public GameObject exitRoom;
	public GameObject ladder;
	public Animator fadeToBlack;
	/// <summary>
	/// beenClick is set and cleared within the same call, so it never blocks a later click.
	/// </summary>
	int beenClick = 0;
	/// <summary>
	/// Toggles between 0 and 1, so successive clicks show the two lines in turn.
	/// </summary>
	int changeString = 0;
	public Text newText;
	public GameObject textBG;
    bool isloaded = false;

	public void OnMouseDown() {
		tapAudio.Play ();
		if (ladder.activeSelf) 
        {
            if (!isloaded)
            {
                adManager.ShowRewarded();
            }
            isloaded = true;
            StartCoroutine (changeRoomExit ());
		}
		else if (!ladder.activeSelf && beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
			if (changeString == 0) {
				beenClick = 1;
				var linesInFile = languageChange.TextFile.text.Split ('\n');
				newText.text = linesInFile [72];
				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 1;
				beenClick = 0;
			} else if (changeString == 1) {
				beenClick = 1;
				var linesInFile = languageChange.TextFile.text.Split ('\n');
				newText.text = linesInFile [73];
				textBG.gameObject.SetActive (true);
				newText.gameObject.SetActive (true);
				changeString = 0;
				beenClick = 0;
			}
		}

        
	}

	IEnumerator changeRoomExit() {
        
        fadeToBlack.Play ("fade");
		yield return new WaitForSeconds (0.5f);
		commonRoom.SetActive (false);
		exitRoom.SetActive (true);
	}
}
