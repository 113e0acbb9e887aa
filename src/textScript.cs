/*
 * Hides the message text and its background after the text stays the same for three seconds; a
 * text change while shown restarts the timer. While the background is inactive, the timer stays at
 * three and both are kept hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class textScript : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    string newString;
    float counter = 3f;
    void Update()
    {
        if (textBG.activeSelf == true && counter >= 0)
        {
            // Comparing the text with the previous frame's value lets a new message get a full
            // three seconds.
            if (newString != newText.text)
            {
                counter = 3f;
            }
            counter -= Time.deltaTime;
            newString = newText.text;
        }
        else
        {
            newText.gameObject.SetActive(false);
            textBG.SetActive(false);
            counter = 3f;
        }   
    }
}
