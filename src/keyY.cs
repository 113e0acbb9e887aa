/*
 * Handles the Y key: plays the tap sound on a click, then fills the lowest-numbered empty Text
 * slot with Y.
 */
using UnityEngine;
using UnityEngine.UI;

public class keyY : MonoBehaviour {
	
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text text6;	
	public AudioSource tapAudio;					
	
	void OnMouseDown(){
		
		tapAudio.Play ();
		
		// For example, with text1 and text2 filled, text3 empty and text4 filled, Y goes into
		// text3.
		if (text1.text == string.Empty){
			text1.text = "Y";		
		} else if (text2.text == string.Empty){
			text2.text = "Y";
		} else if (text3.text == string.Empty){
			text3.text = "Y";	
		} else if (text4.text == string.Empty){		
			text4.text = "Y";
		} else if (text5.text == string.Empty){		
			text5.text = "Y";
		} else if (text6.text == string.Empty){		
			text6.text = "Y";
		}
	}
}
