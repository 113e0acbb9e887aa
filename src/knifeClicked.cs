/*
 * Makes the knife a one-time pickup: the first click plays a sound, shows a localized caption,
 * hides the sprite and puts the knife icon in the first empty inventory slot. It then destroys the
 * scene object named knife. The tape pickup shares the drawer rule: whichever of the two is taken
 * last removes the drawer_open tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class knifeClicked : MonoBehaviour {

    public GameObject thisObject;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    /// <summary>
    /// Set to 1 on the first click and never reset, so later clicks do nothing.
    /// </summary>
    private int beenClicked = 0;

    public GameObject textBG;
    public Text newText;
    public AudioSource tapSound;
    public float alpha = 255;
    private string inventoryItemsName = "inventory_utility_knife";


	private void OnMouseDown()
	{
		// The guard keeps a second click from starting another coroutine while the first is still
		// running.
		if (beenClicked == 0)
		{
         
			tapSound.Play();
			beenClicked = 1;
			StartCoroutine(task());   
		}
	}

	IEnumerator task()
    {      
        textBG.SetActive(true);
        newText.gameObject.SetActive(true);

        // The language file holds one caption per line; with '\n' splitting, index 53 is its 54th
        // line.
        string[] linesInFile = languageChange.TextFile.text.Split('\n');

        newText.text = linesInFile[53];


        // A zero-second wait still yields, so the sprite and slot changes below happen on a later
        // frame than the caption.
        yield return new WaitForSeconds(0);
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);


            // Slots are tried in order 1 to 5, and the first one with no sprite gets the knife. A
            // filled slot is tagged not_selected, which other scripts count as items. If all five
            // are full, no slot changes, but the knife is still destroyed.
            if (slot1.sprite == null)
            {              
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>(inventoryItemsName);
				slot1.tag = "not_selected";
             
            }
            else if (slot2.sprite == null)
            {              
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>(inventoryItemsName);
				slot2.tag = "not_selected";
            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>(inventoryItemsName);
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>(inventoryItemsName);
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>(inventoryItemsName);
                slot5.tag = "not_selected";
            }

			// The tape is checked by name because the tape pickup destroys its own object; once
			// both items are gone, the drawer loses its tag.
			if (!GameObject.Find("tape"))
			{
				GameObject.Find("drawer_open").tag = "Untagged";
			}
                Destroy(GameObject.Find("knife"));
    }
}
