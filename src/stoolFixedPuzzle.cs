/*
 * On click, merges an inventory slot tagged stool_fixed_selected into the scene: it requires
 * exactly four objects tagged not_selected, then plays the tap sound, shows stoolFixed, blanks
 * that slot so it reads as empty and destroys its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class stoolFixedPuzzle : MonoBehaviour
{
    private int  count;
    //checks
    public GameObject stoolFixed;
     GameObject stoolObject;
     Image stoolImage;

    // zoom
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject textBG;
    public AudioSource tapSound;
   

    GameObject[] colliderOff;

    void OnMouseDown()
    {
        counting();
           // combine stool_fixed
        if (count == 4 && GameObject.FindWithTag("stool_fixed_selected"))
        {
            tapSound.Play();
            stoolFixed.SetActive(true);
            stoolPuzzle();
            // Destroying this object runs last, after the slot is cleared, so the click cannot
            // repeat the merge.
            Destroy(this.gameObject);
        }
    }
    void counting()
    {
      
        // count becomes the number of active objects tagged not_selected, or 0 when there are
        // none; OnMouseDown calls this first so the check uses fresh tags.
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
        }
        else
        {
            count = 0;
        }
    }

    void stoolPuzzle()
    {//destroy puzzle objects
        if (GameObject.FindWithTag("stool_fixed_selected"))
        {
            stoolObject = GameObject.FindGameObjectWithTag("stool_fixed_selected");
            stoolImage = stoolObject.GetComponent<Image>();
            // Emptying a slot means three steps: make the Image fully transparent, drop its sprite
            // and set the GameObject tag to not_selected, which also adds one to the next count.
            stoolObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            stoolImage.sprite = null;
            stoolImage.tag = "not_selected";
        }
    }
}
