/*
 * Acts as a backspace over six text fields filled left to right: each click plays the tap sound
 * and clears the last non-empty field, checking from text6 back to text1.
 */
using UnityEngine;
using UnityEngine.UI;


public class backSpace : MonoBehaviour {

    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text text5;
    public Text text6;

    string _string = string.Empty;

    public AudioSource tapAudio;

    public void OnMouseDown()
    {
        tapAudio.Play();

        // Example: text1 to text3 hold characters and text4 to text6 are empty, so the chain falls
        // through to text3 and clears it; when all six are empty nothing changes.
        if (text6.text != string.Empty)
        {
            text6.text = _string;
        }
        else if (text5.text != string.Empty)
        {
            text5.text = _string;
        }
        else if (text4.text != string.Empty)
        {
            text4.text = _string;
        }
        else if (text3.text != string.Empty)
        {
            text3.text = _string;
        }
        else if (text2.text != string.Empty)
        {
            text2.text = _string;
        }
        else if (text1.text != string.Empty)
        {
            text1.text = _string;
        }
    }
}
