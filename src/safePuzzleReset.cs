/*
 * A click empties all five digit fields and turns off the red LED, the green LED and the safe
 * switch object. The digit keys then fill from num1 again, and safeSwitch can judge a new entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class safePuzzleReset : MonoBehaviour {

	public Text num1;
	public Text num2;
	public Text num3;
	public Text num4;
	public Text num5;
	public GameObject redLed;
	public GameObject greenLed;
	public GameObject safeSwitch;
	public AudioSource tapAudio;

	public void OnMouseDown() {
		tapAudio.Play ();
		num1.text = string.Empty;
		num2.text = string.Empty;
		num3.text = string.Empty;
		num4.text = string.Empty;
		num5.text = string.Empty;
		if (redLed.activeSelf) {
			redLed.SetActive (false);
		}
		if (greenLed.activeSelf) {
			greenLed.SetActive (false);
		}
		if (safeSwitch.activeSelf) {
			safeSwitch.SetActive (false);
		}
	}
}
