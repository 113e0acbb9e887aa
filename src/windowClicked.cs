/*
 * Each click on the window, made while no zoom view is open, alternates between the localized
 * lines at index 12 and 13 and shows the text panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class windowClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    /// <summary>
    /// changeString selects the line: 0 shows index 12 and sets it to 1, and 1 shows index 13 and
    /// sets it back to 0.
    /// </summary>
    int changeString = 0;
    string newString;
    string newString2;
    public AudioSource clickSound;
    int beenClick = 0;

    public void OnMouseDown()
    {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            if (changeString == 0)
            {
                // beenClick is set and cleared in this same call, so it is always 0 between clicks
                // and only the zoom check gates input.
                beenClick = 1;
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[12];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
                beenClick = 0;
            }
            else if (changeString == 1)
            {
                beenClick = 1;
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[13];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
                beenClick = 0;
            }
        }
    }
}
