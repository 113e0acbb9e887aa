/*
 * Runs the petrol knock-down sequence. A click counts the objects tagged not_selected, and if
 * exactly four exist while an item tagged inventory_pole_selected is present, the pole is used up.
 * Its slot is cleared, scene colliders are disabled, and a pole animation and the dummy's animator
 * start. destroyPetrol then plays timed poke and fall sounds, turns the colliders back on, and
 * swaps the dummy for the petrol_on_the_floor object, which is picked up separately. disableCol
 * and enableCol must run as a pair, because the second re-enables every collider the first turned
 * off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class petrolDummyClicked : MonoBehaviour {

    private int count;
    public GameObject zoomBG;
    public GameObject zoomItemPetrol;
    public GameObject petrol;
    public GameObject petrolDummy;
    public Text newText;
    public GameObject txtBG;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    private GameObject poleObject;
    private Image poleImage;
    public AudioSource tapAudio;
    public GameObject poleAnim;
    public GameObject petrol_on_the_floor;
    /// <summary>
    /// Filled afresh by each collider toggle; it keeps no state between calls.
    /// </summary>
    private GameObject[] colliderOff;
    public AudioSource petrolfalling1;
    public AudioSource petrolfalling2;
    public AudioSource poking;

     private string newString = "You found petrol";
    private string inventoryItemsName = "inventory_petrol";
    /// <summary>
    /// Opacity written into a slot's colour when it receives an item.
    /// </summary>
    private float alpha = 255;



    public void OnMouseDown()
    {
        // count must be refreshed before the check, because tags change as items are picked up or
        // used.
        counting();
        // Example: three filled slots tagged not_selected plus the selected pole (a different tag)
        // give 3, so nothing happens; four not_selected objects give 4, and the sequence runs.
        if (count == 4 && GameObject.FindWithTag("inventory_pole_selected"))
        {
            Destroy(GameObject.Find("petrolPole"));
            // Colliders go off before the animation so that clicks on other objects cannot
            // interrupt the sequence; enableCol at the end of destroyPetrol restores them.
            disableCol();
            poleAnim.SetActive(true);
            petrolDummy.GetComponent<Animator>().enabled = true;
            // The dummy's collider is disabled so that a click during the animation cannot start
            // the sequence again.
            petrolDummy.GetComponent<BoxCollider2D>().enabled = false;
			poleObject = GameObject.FindGameObjectWithTag("inventory_pole_selected");
            poleImage = poleObject.GetComponent<Image>();
            // Clears the pole's slot: it becomes transparent, loses its sprite, and is retagged
            // not_selected, so it counts as empty for the sprite == null checks in the pickup
            // scripts.
            poleImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            poleImage.sprite = null;
            poleImage.tag = "not_selected";
			tapAudio.Play();
            StartCoroutine(destroyPetrol());
        }
    }

    /// <summary>
    /// Stores in count how many objects carry the not_selected tag; with none, count is 0.
    /// </summary>
    void counting()
    {
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
            Debug.Log(count);
        }
        else
        {
            count = 0;
			Debug.Log(count);
        }
    }

    IEnumerator task()
    { 
        Destroy(petrol);
        zoomBG.SetActive(true);
        GameObject clone = Instantiate(zoomItemPetrol);
        newText.gameObject.SetActive(true);
        newText.text = newString;
        petrolDummy.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3);
        newText.gameObject.SetActive(false);
        newText.text = null;
        zoomBG.SetActive(false);
        Destroy(clone);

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
    }

    IEnumerator destroyPetrol()
    {
        // Sound timeline from the start: poke at 1 s, poke at 2.1 s, first fall at 2.8 s, second
        // fall at 3.25 s. The colliders come back and the objects swap at 4.25 s.
        yield return new WaitForSeconds(1);
        poking.Play();
        yield return new WaitForSeconds(1.1f);
        poking.Play();
        yield return new WaitForSeconds(.7f);
        petrolfalling1.Play();
        yield return new WaitForSeconds(.45f);
        petrolfalling2.Play();
        yield return new WaitForSeconds(1);
        enableCol();
        Destroy(petrolDummy);
        petrol_on_the_floor.SetActive(true);
        Destroy(poleAnim);
        Destroy(petrol);
    }
    private void disableCol()
    {
        // Every object tagged collider must have a BoxCollider2D, or GetComponent returns null and
        // the assignment throws.
        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject col in colliderOff)
        {
            col.GetComponent<BoxCollider2D>().enabled = false;
        }

        // The generator and its broken hose are found by name and handled separately because their
        // colliders differ; either may be absent.
        if (GameObject.Find("generator"))
        {
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
        }


        if (GameObject.Find("generator_broken_hose"))
        {
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;
        }
    }


    /// <summary>
    /// Turns on every collider tagged collider, whatever its state before disableCol ran.
    /// </summary>
    private void enableCol()
    {
        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject col in colliderOff)
        {
            col.GetComponent<BoxCollider2D>().enabled = true;
        }

        if (GameObject.Find("generator"))
        {
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        }

        if (GameObject.Find("generator_broken_hose"))
        {
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
