/*
 * Shows the bulletin's description in the shared text box, alternating between two lines of
 * languageChange.TextFile on successive clicks; clicks are ignored while a "zoom bg"-tagged object
 * is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class bulletinClicked : MonoBehaviour {

    public Text newText;
    /// <summary>
    /// 0 selects the first line and 1 the second; each click flips the value so the two texts
    /// alternate.
    /// </summary>
    int changeString;
    public GameObject textBG;
    public AudioSource clickSound;
    int beenClick;

    public void OnMouseDown() 
    {
        
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg")) {
            if (changeString == 0) {
                beenClick = 1;
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                // Split('\n') gives a zero-based array, so index 84 is the file's 85th line.
                newText.text = linesInFile[84];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
                beenClick = 0;
            }
            else if (changeString == 1) {
                beenClick = 1;
                string[] linesInFile2 = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile2[85];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
                beenClick = 0;
            }
        }
    }
}
