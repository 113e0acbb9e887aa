/*
 * On the first click only, this plays a tap sound, destroys the small bulb object and starts a
 * coroutine. The coroutine shows a localized line, hides this object's sprite by zeroing its
 * alpha, and puts the "inv_bulb" sprite into the first empty inventory slot. Slots are checked in
 * order 1 to 5, and a slot counts as empty when its sprite is null. The chosen slot is tagged
 * "not_selected", the tag the item-combination scripts count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class bulbClicked : MonoBehaviour {
	
	public GameObject thisObject;

	public Image slot1;
	public Image slot2;
	public Image slot3;
	public Image slot4;
	public Image slot5;
	/// <summary>
	/// Set to 1 on the first click and never reset, so the pickup happens once.
	/// </summary>
	private int beenClicked = 0;
	public GameObject textBG;
	public Text newText;
	string inventoryItemsName = "inv_bulb";
	public AudioSource tapSound;
	public GameObject smallbulb;
	public float alpha = 255f;

	void OnMouseDown() {
		if (beenClicked == 0) {
			tapSound.Play();
			beenClicked = 1;
			Destroy (smallbulb);
			StartCoroutine (task ());
		}
	}

	IEnumerator task () {
		textBG.SetActive (true);
		newText.gameObject.SetActive (true);
		// The language file is split on newlines, and the line at index 79 (the 80th line) is
		// shown.
		var linesInFile = languageChange.TextFile.text.Split ('\n');
		newText.text = linesInFile[79];
		yield return new WaitForSeconds (0);
		thisObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
		if (slot1.sprite == null) {
			slot1.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
			slot1.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot1.tag = "not_selected";
		} else if (slot2.sprite == null) {
			slot2.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
			slot2.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot2.tag = "not_selected";
		} else if (slot3.sprite == null) {
			slot3.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
			slot3.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot3.tag = "not_selected";
		} else if (slot4.sprite == null) {
			slot4.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
			slot4.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot4.tag = "not_selected";
		} else if (slot5.sprite == null) {
			slot5.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
			slot5.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot5.tag = "not_selected";
		}
	}
}
