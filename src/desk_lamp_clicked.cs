/*
 * Handles clicks on the desk lamp. With the bulb selected and exactly four active "not_selected"
 * objects, it uses up the bulb, turns on uvlight and destroys the lamp; otherwise it alternates
 * between two message lines from languageChange.TextFile. counting sets count the same way as in
 * computerClicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class desk_lamp_clicked: MonoBehaviour
{
    public Text newText;
    int changeString ;
    public GameObject textBG;
    public AudioSource clickSound;
    public AudioSource desklampAudioOn; 
    int beenClick;
    int count;
    GameObject bulb;
    Image bulbImage;
    public GameObject uvlight;
    public GameObject deskLamp;

    public void OnMouseDown()
    {
        counting();

        // Unlike computerClicked, a failed bulb check falls through to the message branch, so a
        // click with count 4 but no "bulb_selected" object still shows text.
        if(count == 4 && GameObject.FindWithTag("bulb_selected") != null && GameObject.FindWithTag("zoom bg")==null) //bulb selected
        {
            desklampAudioOn.Play();
            bulb = GameObject.FindWithTag("bulb_selected");
            bulbImage = bulb.GetComponent<Image>();  
            // The bulb slot is made transparent, its sprite cleared and its tag set back to
            // "not_selected", so counting sees it again.
            bulbImage.GetComponent<Image>().color = new Color( 1f, 1f, 1f, 0f );
            bulbImage.sprite = null;
            bulbImage.tag = "not_selected";

            uvlight.SetActive(true);
            Destroy(deskLamp); //no need to solve again
            
            
        }
        else if(beenClick == 0 && GameObject.FindWithTag("zoom bg")==null)
        {
        // changeString flips on each click: index 82 on one click, 83 on the next.
        if(changeString == 0)
        {
            beenClick = 1;
            string[] _readFile =  languageChange.TextFile.text.Split('\n');
            newText.text = _readFile[82];
            clickSound.Play();
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            changeString  = 1;
            beenClick = 0;
        }
        else if(changeString == 1)
        {
            beenClick = 1;
            string[] _readFile =  languageChange.TextFile.text.Split('\n');
            newText.text = _readFile[83];
            clickSound.Play();
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            changeString = 0;
            beenClick = 0;
        }
        }
    }

    void counting()
    {
            if(GameObject.FindWithTag("not_selected") != null)
            {
            GameObject[] interactibleitems = GameObject.FindGameObjectsWithTag("not_selected");
                count = interactibleitems.Length;
            }
            else
            {
                count = 0;
                Debug.Log(count);
            }
  
    }
 
}
