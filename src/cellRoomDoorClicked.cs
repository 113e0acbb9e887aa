using UnityEngine;
using UnityEngine.UI;

public class cellRoomDoorClicked : MonoBehaviour
{
    public Text newText;
    private string newString;
    private string newString2;
    private int changeString = 0;
    public GameObject textBG;
    private int beenClick = 0;
    public GameObject cellRoomDoor;
    public GameObject cellRoomDoor2;
    public AudioSource lockedSound;
    public void OnMouseDown()
    {
        if (beenClick == 0)
        {
            if ((GameObject.FindWithTag("zoom bg")) == false)
            {
                if (changeString == 0)
                {
                    string[] lines = languageChange.TextFile.text.Split('\n');
                    newText.text = lines[27];
                    // beenClick returns to 0 before the method ends, so the outer check passes on
                    // every click.
                    beenClick++;
                    lockedSound.Play();
                    textBG.gameObject.SetActive(true);
                    newText.gameObject.SetActive(true);
                    changeString = 1;
                    beenClick = 0;
                }

                else if (changeString == 1)
                {
                    string[] lines = languageChange.TextFile.text.Split('\n');
                    newText.text = lines[28];
                    beenClick++;
                    lockedSound.Play();
                    textBG.gameObject.SetActive(true);
                    newText.gameObject.SetActive(true);
                    changeString = 0;
                    beenClick = 0;
                }
            }
        }
    }

    /// <summary>
    /// Destroy takes effect at the end of the current frame, while cellRoomDoor2 becomes active
    /// immediately, so both doors exist for the rest of that frame.
    /// </summary>
    public void openBasement()
    {
        Destroy(cellRoomDoor);
        cellRoomDoor2.SetActive(true);
    }
}
