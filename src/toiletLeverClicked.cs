/*
 * Each click on the toilet lever, made while no zoom view is open, alternates between two
 * localized lines, first index 8 and then index 7. The toilet tank uses the same two lines in the
 * opposite order.
 */
using UnityEngine;
using UnityEngine.UI;

public class toiletLeverClicked : MonoBehaviour {
    public Text newText;
    public GameObject textBG;
    public AudioSource clickSound;
    /// <summary>
    /// changeString selects the line: 0 shows index 8 and sets it to 1, and 1 shows index 7 and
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
                // beenClick goes to 1 and back to 0 inside this call, so it never blocks a later
                // click; only the zoom check does.
                beenClick = 1;
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                var linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[8];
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
                newText.text = linesInFile[7];
                clickSound.Play();
                changeString = 0;
                beenClick = 0;
            }
        }
    }
}
