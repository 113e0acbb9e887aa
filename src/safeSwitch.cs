/*
 * Checks the entered code when the switch is clicked; counting adds one for each field holding its
 * expected digit, so a full match gives 5. On a match with the green LED off, it turns the switch,
 * lights green, retags the keypad "keypadCommonSolved" and disables every key and reset collider.
 * One second later it closes the zoom view, destroys the keypad objects and shows the open safe. A
 * wrong entry with num1 filled lights the red LED if neither LED is lit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class safeSwitch : MonoBehaviour {

	public Text num1;
	public Text num2;
	public Text num3;
	public Text num4;
	public Text num5;
	int count;
	public GameObject _switchTurned;
	public GameObject _switcNormal;
	public GameObject redLed;
	public GameObject greenLed;
	public AudioSource solvedAudio;
	public AudioSource notsolveAudio;
	public GameObject keypad;
	public BoxCollider2D cube1;
	public BoxCollider2D cube2;
	public BoxCollider2D cube3;
	public BoxCollider2D cube4;
	public BoxCollider2D cube5;
	public BoxCollider2D cube6;
	public BoxCollider2D cube7;
	public BoxCollider2D cube8;
	public BoxCollider2D cube9;
	public BoxCollider2D cube0;
	public BoxCollider2D reset;
	public GameObject safeOpen;

	public void OnMouseDown() {
		// count is cleared before each check because counting only adds to it.
		count = 0;
		counting ();
		Debug.Log (count);
		if (count == 5 && !greenLed.activeSelf) {
			solvedAudio.Play ();
			_switchTurned.SetActive (true);
			greenLed.SetActive (true);
			keypad.tag = "keypadCommonSolved";
			count = 0;
			cube0.enabled = false;
			cube1.enabled = false;
			cube2.enabled = false;
			cube3.enabled = false;
			cube4.enabled = false;
			cube5.enabled = false;
			cube6.enabled = false;
			cube7.enabled = false;
			cube8.enabled = false;
			cube9.enabled = false;
			reset.enabled = false;
			StartCoroutine (task ());
		} else if (num1.text != string.Empty && !greenLed.activeSelf && !redLed.activeSelf && count != 5) {
			notsolveAudio.Play ();
			_switchTurned.SetActive (true);
			redLed.SetActive (true);
			count = 0;
		}
	}

	void counting () {
		// The expected digits in num1 to num5 are 2, 1, 0, 1, 2. For example, entering 2, 1, 0, 1,
		// 3 gives a count of 4 and lights the red LED.
		if (num1.text == "2") {
			count += 1;
		}
		if (num2.text == "1") {
			count += 1;
		}
		if (num3.text == "0") {
			count += 1;
		}
		if (num4.text == "1") {
			count += 1;
		}
		if (num5.text == "2") {
			count += 1;
		}
	}

	IEnumerator task () {
		yield return new WaitForSeconds(1);
		// This needs an active object tagged "zoom bg"; without one, FindWithTag returns null and
		// this line throws.
		GameObject.FindWithTag ("zoom bg").SetActive(false);
		Destroy (GameObject.Find("safe_keypad_pzl"));
		Destroy (GameObject.Find("safekeypad_open"));
		safeOpen.SetActive (true);
	}
}
