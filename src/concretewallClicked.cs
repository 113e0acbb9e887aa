using UnityEngine;
using UnityEngine.UI;

public class concretewallClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public AudioSource clickSound;
    private int beenClick = 0;
    public void OnMouseDown()
    {
        if (beenClick == 0)
        {
            if ((GameObject.FindWithTag("zoom bg")) == false)
            {
                // beenClick goes to 1 and back to 0 within the same call, so it never blocks a
                // later click.
                beenClick = 1;
                string[] lines = languageChange.TextFile.text.Split('\n');
                newText.text = lines[29];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                beenClick = 0;
            }
        }
    }
}
