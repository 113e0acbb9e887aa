using UnityEngine;
using UnityEngine.UI;

public class petrolClicked : MonoBehaviour {

    public Text newText;
    public GameObject textBG;
    public AudioSource clickSound;
    private int changeString=0;
    private int beenClick = 0;

    public void OnMouseDown()
    {
        // The "zoom bg" check blocks this description while a zoomed view is open.
        if (beenClick == 0 && GameObject.FindWithTag("zoom bg")==null)
        {
            // changeString toggles 0 → 1 → 0, so the first click shows index 39, the second 40,
            // the third 39 again.
            if (changeString==0)
            {
                beenClick = 1;
                string[] linesInFile = languageChange.TextFile.text.Split('\n');

                newText.text = linesInFile[39];

                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
                // beenClick is set back to 0 before the method returns, so it never blocks a later
                // click.
                beenClick = 0;
            }
            else if (changeString == 1)
            {
				beenClick = 1;
				string[] linesInFile = languageChange.TextFile.text.Split('\n');

                newText.text = linesInFile[40];

                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
                beenClick = 0;
            }
        }
    }
}
