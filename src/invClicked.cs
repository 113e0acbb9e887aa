/*
 * Turns a click on an inventory slot into a select or deselect toggle for the item the slot
 * currently shows. The item is identified only by the name of the slot Image's sprite. Clicking a
 * plain sprite loads its selected variant, retags this GameObject, plays a click and shows that
 * item's description line from languageChange's text file. Clicking the selected variant loads the
 * plain sprite back and resets the tag to "not_selected". Two items also swap scene objects
 * between a real and a dummy copy while selected, and every click ends by closing an open drawer
 * background with its knife and tape.
 */
using UnityEngine;
using UnityEngine.UI;

public class invClicked : MonoBehaviour
{
	//--------- slots-------//
	//Door control key:
	public GameObject dummyControlDoorClosed;
	public GameObject realControlDoorClosed;
	public GameObject doorKey;
	public GameObject doorKeyDummy;

	//wrench
	public AudioSource clickSound;
	/// <summary>
	/// The slot's Image; its sprite name is the only state OnMouseDown reads to decide which item
	/// was clicked and whether it is currently selected.
	/// </summary>
	public Image slot;
	/// <summary>
	/// Drawer overlay that is closed at the end of every click whenever it is active.
	/// </summary>
	public GameObject drawerBG;
	/// <summary>
	/// Drawer contents hidden along with drawerBG; the null comparison at the end lets them already
	/// be destroyed.
	/// </summary>
	public GameObject knife;
	public GameObject tape;

	//pipes
	public GameObject petrol;
	/// <summary>
	/// Pair swapped by the pole: selecting it hides petrol and shows petrolDummy, and deselecting
	/// restores petrol.
	/// </summary>
	public GameObject petrolDummy;
	//alpha
	private float alpha = 255;

	public Material defaultMat;

	//text box init	
	public Text newText;
	/// <summary>
	/// Background shown together with newText whenever an item becomes selected; nothing in this
	/// class hides either one again.
	/// </summary>
	public GameObject textBG;


	/// <summary>
	/// Unity calls this when the mouse button goes down over this object's collider. Each item has
	/// its own if/else-if pair, and the pairs run one after another on the same slot. Every sprite
	/// a pair loads has a name that no later pair tests, so one click toggles at most one item. For
	/// example, inventory_hose becomes inventory_hose_selected, which the later
	/// inventory_hose_trimmed test does not match.
	/// </summary>
	void OnMouseDown()
	{
		// An empty slot skips all item handling but still reaches the drawer check at the end.
		if (slot.sprite != null)
		{
			// Names are compared exactly, so the sprites loaded below must carry these exact
			// names; an unlisted name falls through every pair, and only the drawer check runs.
			if (slot.sprite.name == "inventory_wrench")
			{
				clickSound.Play();
				// A white tint leaves the sprite's own colours unchanged; select and deselect both
				// reapply it.
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				// Resources.Load returns null when no sprite exists at this path under a Resources
				// folder; the slot would then be empty, and the next pair's sprite.name read would
				// throw.
				slot.sprite = Resources.Load<Sprite>("inventory_wrench_selected");
				// The tag records the selection on this GameObject; deselecting always writes
				// "not_selected", while selection tags differ per item and follow no single
				// pattern.
				transform.gameObject.tag = "inventory_wrench_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				// The whole text file is split again on every click that selects an item; element
				// i is the file's line i counting from zero, so lines[101] is its 102nd line.
				string[] lines = languageChange.TextFile.text.Split('\n');
				// Description indices mostly go up by one per pair in pair order, from 101 for the
				// wrench to 126 for the ladder.
				newText.text = lines[101];
			}
			else if (slot.sprite.name == "inventory_wrench_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_wrench");
				// Deselecting neither sets new text nor hides the text box shown on selection.
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_stool")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				// Only this load uses a subfolder path; the loaded sprite's name excludes the
				// folder, so it still equals "inventory_stool_selected" and the next click is
				// recognised as a deselect.
				slot.sprite = Resources.Load<Sprite>("inventoryItems/inventory_stool_selected");
				transform.gameObject.tag = "stool_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[102];
			}
			else if (slot.sprite.name == "inventory_stool_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_stool");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_nails")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_nails_selected");
				transform.gameObject.tag = "nails_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[103];
			}
			else if (slot.sprite.name == "inventory_nails_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_nails");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "lava_door_key")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("lava_door_key_selected");
				transform.gameObject.tag = "lava_door_key_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[104];
			}
			else if (slot.sprite.name == "lava_door_key_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("lava_door_key");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "hammer_inv")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("hammer_inv_selected");
				transform.gameObject.tag = "hammer_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[105];
			}
			else if (slot.sprite.name == "hammer_inv_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("hammer_inv");
				transform.gameObject.tag = "not_selected";
			}

			// Tested after the plain stool pair; a selected plain stool is named
			// inventory_stool_selected, which this exact test does not match.
			if (slot.sprite.name == "inventory_stool_fixed")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_stool_fixed_selected");
				transform.gameObject.tag = "stool_fixed_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[106];
			}
			else if (slot.sprite.name == "inventory_stool_fixed_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_stool_fixed");
				transform.gameObject.tag = "not_selected";
			}

			//Door control key:
			if (slot.sprite.name == "inventory_door_control_key")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_door_control_key_selected");
				transform.gameObject.tag = "inventory_door_control_key_selected";
				// Selecting the key swaps in the real door object in place of the dummy; the
				// deselect branch swaps them back, so the two branches must stay symmetric.
				dummyControlDoorClosed.SetActive(false);
				realControlDoorClosed.SetActive(true);

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[107];
			}
			else if (slot.sprite.name == "inventory_door_control_key_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_door_control_key");
				transform.gameObject.tag = "not_selected";
				// Restores the dummy, so the real door object is active only while the key is
				// selected.
				dummyControlDoorClosed.SetActive(true);
				realControlDoorClosed.SetActive(false);

			}

			//pipes
			if (slot.sprite.name == "inventory_pipes")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_pipes_selected");
				transform.gameObject.tag = "pipes_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[108];
			}
			else if (slot.sprite.name == "inventory_pipes_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_pipes");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_utility_knife")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_utility_knife_selected");
				transform.gameObject.tag = "inventory_utility_knife_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[109];
			}
			else if (slot.sprite.name == "inventory_utility_knife_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_utility_knife");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_masking_tape")
			{
				clickSound.Play();
				slot.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite> ("inventory_masking_tape_selected");
				transform.gameObject.tag = "tape_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[110];
			}
			else if (slot.sprite.name == "inventory_masking_tape_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_masking_tape");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_pole")
			{
				clickSound.Play();
				slot.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_pole_selected");
				transform.gameObject.tag = "inventory_pole_selected";
				// The pole's selection swaps petrol for petrolDummy, and deselecting reverses it,
				// in the same way as the door key pair.
				petrol.SetActive(false);
				petrolDummy.SetActive(true);

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[111];
			}
			else if (slot.sprite.name == "inventory_pole_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_pole");
				transform.gameObject.tag = "not_selected";
				petrol.SetActive(true);
				petrolDummy.SetActive(false);
			}

			if (slot.sprite.name == "inventory_petrol")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_petrol_selected");
				transform.gameObject.tag = "inventory_petrol_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[112];
				}
			else if (slot.sprite.name == "inventory_petrol_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_petrol");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_hose")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_hose_selected");
				transform.gameObject.tag = "inventory_hose_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[113];
				}
			else if (slot.sprite.name == "inventory_hose_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_hose");
				transform.gameObject.tag = "not_selected";
			}

			// Checked after the plain hose pair; that pair only ever yields inventory_hose or
			// inventory_hose_selected, so a trimmed hose is never toggled by the same click.
			if (slot.sprite.name == "inventory_hose_trimmed")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_hose_trimmed_selected");
				transform.gameObject.tag = "inventory_hose_trimmed_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[114];
			}
			else if (slot.sprite.name == "inventory_hose_trimmed_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_hose_trimmed");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_circuit_breaker")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_circuit_breaker_selected");
				transform.gameObject.tag = "inventory_circuit_breaker_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[115];
			}
			else if (slot.sprite.name == "inventory_circuit_breaker_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_circuit_breaker");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_magnet")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_magnet_selected");
				transform.gameObject.tag = "magnet_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[116];
			}
			else if (slot.sprite.name == "inventory_magnet_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_magnet");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_string")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_string_selected");
				transform.gameObject.tag = "string_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[117];
			}
			else if (slot.sprite.name == "inventory_string_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_string");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_string_and_magnet")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_string_and_magnet_selected");
				transform.gameObject.tag = "inventory_string_and_magnet_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[118];
			}
			else if (slot.sprite.name == "inventory_string_and_magnet_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_string_and_magnet");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inventory_storage_key")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_storage_key_selected");
				transform.gameObject.tag = "inventory_storage_key_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[119];
			}
			else if (slot.sprite.name == "inventory_storage_key_selected")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inventory_storage_key");
				transform.gameObject.tag = "not_selected";
			}

            // From here on, the selected variants use an "_on" suffix instead of "_selected"; each
            // else-if name must use the same suffix, or deselecting never matches.
            if (slot.sprite.name == "inv_clip")
		    {
		        clickSound.Play();
		        slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_clip_on");
			    transform.gameObject.tag = "paperclip_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[120];
			}
			else if (slot.sprite.name == "inv_clip_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_clip");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inv_screws")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_screws_on");
				transform.gameObject.tag = "screws_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[121];
			}
			else if (slot.sprite.name == "inv_screws_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_screws");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inv_usb")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_usb_on");
				transform.gameObject.tag = "usb_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[122];
			}
			else if (slot.sprite.name == "inv_usb_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_usb");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inv_bulb")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_bulb_on");
				transform.gameObject.tag = "bulb_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[123];
			}
			else if (slot.sprite.name == "inv_bulb_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_bulb");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inv_wc01")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_wc01_on");
				transform.gameObject.tag = "wc01_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[124];
			}
			else if (slot.sprite.name == "inv_wc01_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_wc01");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inv_wc02")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_wc02_on");
				transform.gameObject.tag = "wc02_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				// Uses the same description line as inv_wc01 above, so these two items share their
				// text.
				newText.text = lines[124];
			}
			else if (slot.sprite.name == "inv_wc02_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_wc02");
				transform.gameObject.tag = "not_selected";
			}

			// Tested after inv_wc01 and inv_wc02; their results ("inv_wc01_on", "inv_wc02_on", or
			// the plain names) never equal "inv_wc", so no cascade occurs.
			if (slot.sprite.name == "inv_wc")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_wc_on");
				transform.gameObject.tag = "wc_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				newText.text = lines[125];
			}
			else if (slot.sprite.name == "inv_wc_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_wc");
				transform.gameObject.tag = "not_selected";
			}

			if (slot.sprite.name == "inv_ladder")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_ladder_on");
				transform.gameObject.tag = "ladder_selected";

				textBG.SetActive(true);
				newText.gameObject.SetActive(true);
				string[] lines = languageChange.TextFile.text.Split('\n');
				// Highest index used; the text file needs at least 127 lines, or selecting the
				// ladder throws IndexOutOfRangeException.
				newText.text = lines[126];
			}
			else if (slot.sprite.name == "inv_ladder_on")
			{
				clickSound.Play();
				slot.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
				slot.sprite = Resources.Load<Sprite>("inv_ladder");
				transform.gameObject.tag = "not_selected";
			}
		}

		//fade drawer if it's open
		if (drawerBG.activeSelf)
		{
			// Runs on every click, including clicks on an empty slot or an unlisted sprite, after
			// any item toggle.
			drawerBG.SetActive(false);
			// UnityEngine.Object equality treats a destroyed object as equal to null, so knife and
			// tape are hidden only while they still exist in the scene.
			if (!knife.Equals(null))
			{
				knife.SetActive(false);
			}

			if (!tape.Equals(null))
			{
				tape.SetActive(false);
			}
		}
	}
}
