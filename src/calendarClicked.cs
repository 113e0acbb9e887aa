using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class calendarClicked : MonoBehaviour {
	public Text newText;
	public GameObject textBG;
	public GameObject zoomBG;
	public GameObject zoomObject;
	int beenClick;
	public AudioSource tapSound;
	GameObject[] colliderOff;
	int changeString = 0;

	public void OnMouseDown (){
		if(beenClick == 0 && !GameObject.FindWithTag("zoom bg")){
			if(changeString == 0){
				tapSound.Play ();
				var txt = languageChange.TextFile.text;
				var _split = txt.Split ('\n');
				newText.text = _split[56];
				beenClick += 1;
				StartCoroutine(task());
				changeString = 1;
			}else if(changeString == 1){
				tapSound.Play ();
				var txt = languageChange.TextFile.text;
				var _split = txt.Split ('\n');
				newText.text = _split[57];
				beenClick += 1;
				StartCoroutine(task());
				changeString = 0;
			}
		}
	}
	IEnumerator task(){
		zoomObject.SetActive (true);
		zoomBG.SetActive (true);
		textBG.gameObject.SetActive (true);
		newText.gameObject.SetActive (true);
		beenClick = 0;
		collidersManager.disableColStorage ();
		yield return new WaitForSeconds (3);
		collidersManager.enableColStorage ();
		zoomBG.SetActive (false);
		// `GameObject.Find` only finds active objects, so calendar_clue has to still be active
		// when the wait ends.
		GameObject.Find ("calendar_clue").SetActive (false);
	}
}
