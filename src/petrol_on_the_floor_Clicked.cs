using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class petrol_on_the_floor_Clicked : MonoBehaviour {

    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public Text newText;
    public GameObject textBG;
    /// <summary>
    /// Incremented on the first accepted click and never reset, making the pickup one-time.
    /// </summary>
    private int beenClick= 0;

    public AudioSource tapSound;
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
     
    public float alpha = 255;

    public void OnMouseDown()
    {
        // The "zoom bg" check stops this pickup from opening while another zoom view is showing.
        if (beenClick==0 && GameObject.FindWithTag("zoom bg")==null)
        {
            collidersManager.disableColBasement();
            tapSound.Play();
            beenClick++;
            bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);

            // Index 50 is the 51st line of the language file when it is split on '\n'.
            string[] linesInFile = languageChange.TextFile.text.Split('\n');

            newText.text = linesInFile[50];

            // Only the alpha is set to 0, so the object stays in the scene and is destroyed at the
            // end of task.
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            StartCoroutine(task());

        }
    }

    IEnumerator task()
    {   
        // The one-second pause is how long the zoomed petrol and caption stay on screen before the
        // pickup completes.
        yield return new WaitForSeconds(1);
        {
            // Colliders come back before the slot is filled, in the same frame, so the order has
            // no visible effect.
            collidersManager.enableColBasement();
            bg.SetActive(false);
            // The zoom copy is found by the name petrol_zoom, so the zoomObject in the scene must
            // carry that name to be removed.
            Destroy(GameObject.Find("petrol_zoom"));

            // The first slot with no sprite gets the petrol and the not_selected tag. If all five
            // hold sprites, the item is lost, but the floor object is still destroyed below.
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot1.sprite = Resources.Load<Sprite>("inventory_petrol");
				slot1.tag = "not_selected";
             
            }
            else if (slot2.sprite == null)
            {
                slot2.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot2.sprite = Resources.Load<Sprite>("inventory_petrol");
				slot2.tag = "not_selected";
            }
           else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot3.sprite = Resources.Load<Sprite>("inventory_petrol");
				slot3.tag = "not_selected";
            }
			else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot4.sprite = Resources.Load<Sprite>("inventory_petrol");
				slot4.tag = "not_selected";
            }
			else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
                slot5.sprite = Resources.Load<Sprite>("inventory_petrol");
				slot5.tag = "not_selected";
            }

				Destroy(thisObject);
        }
    }
}
