/*
 * Each click on the vent, made while no zoom view is open, alternates between the localized lines
 * at index 24 and 25 and shows the text panel each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class ventClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public AudioSource clickSound;
    int changeString = 0;
    
    public void OnMouseDown()
    {
        // There is no click-lock field here; only an open zoom view blocks the click.
        if (!GameObject.FindWithTag("zoom bg"))
        {
            if (changeString == 0)
            {
                // The language text needs at least 26 lines for both index 24 and index 25 to
                // exist.
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[24];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;

            }
            else if (changeString == 1)
            {
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[25];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
            }
        }
    }
}
