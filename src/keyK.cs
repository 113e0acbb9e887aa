/*
 * Types K when this object's collider is clicked, writing it into the earliest empty Text slot
 * after the tap sound plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class keyK : MonoBehaviour {
	
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text text6;	
	public AudioSource tapAudio;	
	
	string _string = "K";
	
	void OnMouseDown(){
		
		tapAudio.Play ();
		
		// A gap is filled first: if text2 is empty but text3 holds a letter, K goes into text2.
		if (text1.text == string.Empty){
			text1.text = _string;		
		} else if (text2.text == string.Empty){
			text2.text = _string;
		} else if (text3.text == string.Empty){
			text3.text = _string;	
		} else if (text4.text == string.Empty){		
			text4.text = _string;
		} else if (text5.text == string.Empty){		
			text5.text = _string;
		} else if (text6.text == string.Empty){		
			text6.text = _string;
		}
	}
}
