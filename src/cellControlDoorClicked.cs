using UnityEngine;
using UnityEngine.UI;

public class cellControlDoorClicked : MonoBehaviour
{
    public Text newText;
    private int changeString = 0;
    public GameObject textBG;
    public AudioSource tapSound;

    public void OnMouseDown()
    {
        if ((GameObject.FindWithTag("zoom bg")) == false)
        {
            if (changeString == 0)
            {
                tapSound.Play();
                string[] lines = languageChange.TextFile.text.Split('\n');
                // The language text needs at least 21 lines, or this index throws.
                newText.text = lines[19];
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
            }
            else if (changeString == 1)
            {
                tapSound.Play();
                string[] lines = languageChange.TextFile.text.Split('\n');
                newText.text = lines[20];
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
            }

        }
    }
}
