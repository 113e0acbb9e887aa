using UnityEngine;
using UnityEngine.UI;

public class lavaDoorClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public AudioSource clickSound;
    private int changeString = 0;
    private int beenClick = 0;
    /// <summary>
    /// Overwritten on every click. With two slots filled by pickups and nothing else carrying the
    /// tag, it becomes 2.
    /// </summary>
    int count = 0;

    public void OnMouseDown()
    {
        counting();
        if (beenClick == 0)
        {
            if ((GameObject.FindWithTag("zoom bg")) == false)
            {
                // While the key is selected, this script shows no caption.
                if (!GameObject.FindWithTag("lava_door_key_selected"))
                {
                    if (changeString == 0)
                    {
                        beenClick = 1;
                        textBG.gameObject.SetActive(true);
                        newText.gameObject.SetActive(true);
                        string[] lines = languageChange.TextFile.text.Split('\n');
                        newText.text = lines[21];
                        clickSound.Play();
                        changeString = 1;
                        beenClick = 0;
                    }

                    else if (changeString == 1)
                    {
                        beenClick = 1;
                        textBG.gameObject.SetActive(true);
                        newText.gameObject.SetActive(true);
                        string[] lines = languageChange.TextFile.text.Split('\n');
                        newText.text = lines[22];
                        clickSound.Play();
                        changeString = 0;
                        beenClick = 0;
                    }
                }
            }
        }
    }

    private void counting()
    {
        // This single lookup chooses between counting and 0; with no match the result would be 0
        // either way.
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
            Debug.Log(count);
        }
        else
        {
            count = 0;
            Debug.Log(count);
        }
    }
}
