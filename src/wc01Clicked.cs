using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class wc01Clicked : MonoBehaviour
{

	public GameObject thisObject;
	public Image slot1;
	public Image slot2;
	public Image slot3;
	public Image slot4;
	public Image slot5;
	int beenClicked;

	public GameObject textBG;
	public Text newText;

	public AudioSource tapSound;

	// Image alpha
	public float alpha = 255;

	// Inventory item name
	private string inventoryItemsName = "inv_wc01";
	
	void OnMouseDown(){ // function to detect tap on collider of the object

		//if object has not been clicked before, execute if, or function will not execute
		if(beenClicked == 0){

			tapSound.Play(); // play sound

			// Never reset, so the pickup runs only once.
			beenClicked = 1; // set has been clicked once so it will not trigger again and spam you

			StartCoroutine(task());

		}

	}

	IEnumerator task(){
		
		textBG.SetActive(true);
		newText.gameObject.SetActive (true);
		
		var linesInFile = languageChange.TextFile.text.Split('\n');
		// The index is zero-based, so this is the 91st line; the language file needs at least 91
		// lines.
		newText.text = linesInFile [90];

		// Even a zero wait resumes on a later frame, after the text is shown.
		yield return new WaitForSeconds (0f);

		// Hidden, not destroyed, so the collider stays and beenClicked blocks later taps.
		thisObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);

		// The first slot without a sprite gets the icon; with all five full, no icon is added.
		if(slot1.sprite == null){
			// Change alpha
			slot1.GetComponent<Image>().color = new Color(1,1,1,alpha);
			slot1.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot1.tag = "not_selected";

		} else if(slot2.sprite == null){
			// Change alpha
			slot2.GetComponent<Image>().color = new Color(1,1,1,alpha);
			slot2.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot2.tag = "not_selected";
		} else if(slot3.sprite == null){
			// Change alpha
			slot3.GetComponent<Image>().color = new Color(1,1,1,alpha);
			slot3.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot3.tag = "not_selected";
		} else if(slot4.sprite == null){
			// Change alpha
			slot4.GetComponent<Image>().color = new Color(1,1,1,alpha);
			slot4.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot4.tag = "not_selected";
		} else if(slot5.sprite == null){
			// Change alpha
			slot5.GetComponent<Image>().color = new Color(1,1,1,alpha);
			slot5.sprite = Resources.Load<Sprite> (inventoryItemsName);
			slot5.tag = "not_selected";
		} 
	}

}
