/*
 * Each click on this object shows a line from languageChange.TextFile, alternating between two
 * lines, and turns on the text box and its background.
 */
using UnityEngine;
using UnityEngine.UI;

public class mClicked : MonoBehaviour {
	
	public Text newText;
	int changeString;
	public GameObject textBG;
	
	public AudioSource clickSound;
	
	int beenClick;
	void OnMouseDown(){
		
		// Clicks are ignored while an active object tagged zoom bg exists, because FindWithTag
		// only finds active objects.
		if ((beenClick == 0) && (!GameObject.FindWithTag("zoom bg"))) {
		if (changeString == 0){
			
			beenClick = 1;
			
			// Indices start at zero, so this shows the 87th line of the text after it is split on
			// newline characters.
			string[] lines = languageChange.TextFile.text.Split ('\n');
			newText.text = lines[86];
			
			clickSound.Play();
			
			textBG.gameObject.SetActive(true);
			newText.gameObject.SetActive(true);			
			// changeString flips between 0 and 1, so successive clicks alternate between index 86
			// and index 87.
			changeString = 1;
			beenClick = 0;
			
		} else if (changeString == 1){
			
			beenClick = 1;
			
			string[] lines = languageChange.TextFile.text.Split ('\n');
			newText.text = lines[87];
			
			clickSound.Play();
			
			textBG.gameObject.SetActive(true);
			newText.gameObject.SetActive(true);			
			changeString = 0;
			beenClick = 0;
		}
		}
	}
}
