/*
 * Each click on the toilet tank, made while no zoom view is open, alternates between two localized
 * lines, first index 7 and then index 8. The lever shows the same pair starting from 8.
 */
using UnityEngine;
using UnityEngine.UI;

public class toiletTankClicked : MonoBehaviour {
    public Text newText;
    public GameObject textBG;
    public AudioSource clickSound;
    /// <summary>
    /// changeString selects the line: 0 shows index 7 and sets it to 1, and 1 shows index 8 and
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
                // beenClick is raised and lowered within one call, so between clicks it is 0 and
                // input is gated only by the zoom check.
                beenClick = 1;
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[7];
                clickSound.Play();
                changeString = 1;
                beenClick = 0;
            }
            else if (changeString == 1)
            {
                beenClick = 1;
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[8];
                clickSound.Play();
                changeString = 0;
                beenClick = 0;

            }

        }
    }
}
