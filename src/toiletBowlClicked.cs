/*
 * Each click on the toilet bowl, made while no zoom view is open, shows the next of two localized
 * lines, first index 3 and then index 4, repeating in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public class toiletBowlClicked : MonoBehaviour {
    public AudioSource tapSound;
    public Text newText;
    public GameObject textBG;
    /// <summary>
    /// changeString selects the line: 0 shows index 3 and sets it to 1, and 1 shows index 4 and
    /// sets it back to 0.
    /// </summary>
    int changeString = 0;
    string newString;
    string newString2;
    int beenClick = 0;
    public void OnMouseDown()
    {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            if (changeString == 0)
            {
                // beenClick is set and cleared in the same call, so between clicks it is always 0
                // and only the zoom check gates input.
                beenClick = 1;
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[3];
                tapSound.Play();
                changeString = 1;
                beenClick = 0;
            }
            else if (changeString == 1)
            {
                beenClick = 1;
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[4];
                tapSound.Play();
                changeString = 0;
                beenClick = 0;

            }
        }
    }
}
