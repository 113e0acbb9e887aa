/*
 * Keypad key for digit 2. Each click plays a tap and writes "2" into the first still-empty digit
 * field, checked in order num1 to num5. Once all five are filled, the click only plays the sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class safePuzzle2 : MonoBehaviour {

	public Text num1;
	public Text num2;
	public Text num3;
	public Text num4;
	public Text num5;
	public AudioSource tapAudio;

	public void OnMouseDown() {
		tapAudio.Play ();
		if (num1.text == string.Empty) {
			num1.text = "2";
		}
		else if (num2.text == string.Empty) {
			num2.text = "2";
		}
		else if (num3.text == string.Empty) {
			num3.text = "2";
		}
		else if (num4.text == string.Empty) {
			num4.text = "2";
		}
		else if (num5.text == string.Empty) {
			num5.text = "2";
		}
	}
}
