/*
 * Handles clicks on the computer. Without the USB item selected it alternates between two message
 * lines from languageChange.TextFile; with it selected it uses up the item, turns on compOn1 and
 * destroys the computer object. counting chooses the branch by storing in count how many active
 * objects are tagged "not_selected".
 */
using UnityEngine;
using UnityEngine.UI;

public class computerClicked : MonoBehaviour
{
    
    public Text newText;
    int changeString ;
    public GameObject textBG;
    public AudioSource clickSound;
    public GameObject computer;
    
    int beenClick;
    int count;
    public GameObject compOn1;


    public void OnMouseDown()
    {

        counting();

        // The text branch needs count other than 4; with count 4 but no "usb_selected" object,
        // neither branch runs and the click does nothing.
        if(count != 4 && beenClick == 0 && GameObject.FindWithTag("zoom bg")==null)
        {
        // changeString flips between 0 and 1, so indices 80 and 81 of the split file show on
        // alternate clicks.
        if(changeString == 0)
        {
            beenClick = 1;
            string[] _readFile =  languageChange.TextFile.text.Split('\n');
            newText.text = _readFile[80];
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
            newText.text = _readFile[81];
            clickSound.Play();
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            changeString = 0;
            beenClick = 0;
        }
        }
        else if(count == 4 && GameObject.FindWithTag("zoom bg")==null && GameObject.FindWithTag("usb_selected") != null)
        {
            GameObject usb = GameObject.FindWithTag("usb_selected");
            // The slot is cleared, made transparent and retagged "not_selected" (Component.tag
            // sets the GameObject's tag), so later counts include it.
            Image usbImage = usb.GetComponent<Image>();  
            usbImage.sprite = null;
            usbImage.color = new Color( 1f, 1f, 1f, 0f );
            usbImage.tag = "not_selected";

            
            clickSound.Play();
            compOn1.SetActive(true);
            Destroy(computer);
            
        }
        count = 0;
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
