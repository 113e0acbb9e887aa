/*
 * Types T on a click: the tap sound plays, then T goes into the first empty Text slot, with text1
 * checked first.
 */
using UnityEngine;
using UnityEngine.UI;

public class keyT : MonoBehaviour {
	
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text text6;	
	public AudioSource tapAudio;
	
	void OnMouseDown(){
		
		tapAudio.Play ();
		
		// Once text1 to text6 all hold text, further clicks change nothing and only play the
		// sound.
		if (text1.text == string.Empty){
			text1.text = "T";		
		} else if (text2.text == string.Empty){
			text2.text = "T";
		} else if (text3.text == string.Empty){
			text3.text = "T";	
		} else if (text4.text == string.Empty){		
			text4.text = "T";
		} else if (text5.text == string.Empty){		
			text5.text = "T";
		} else if (text6.text == string.Empty){		
			text6.text = "T";
		}
	}
}
