/*
 * Plays a tap and writes the letter in _string into the earliest empty slot, from text1 to text6;
 * once all are filled, nothing is written.
 */
using UnityEngine;
using UnityEngine.UI;


public class keyF : MonoBehaviour
{
    public Text text1, text2, text3, text4, text5, text6;
    /// <summary>
    /// The character this key types, written by each branch below.
    /// </summary>
    string _string = "F";
   public AudioSource tapAudio;
    
    public void OnMouseDown()
    {
        tapAudio.Play();
        // Example: with all slots empty, text1 gets the letter and the other branches are skipped.
        if(text1.text == string.Empty)
        {
            text1.text = _string;
        }
        else if(text2.text == string.Empty)
        {
            text2.text = _string;
        }
        else if(text3.text == string.Empty)
        {
            text3.text = _string;
        }
         else if(text4.text == string.Empty)
        {
            text4.text = _string;
        }
         else if(text5.text == string.Empty)
        {
            text5.text = _string;
        }
        else if(text6.text == string.Empty)
        {
            text6.text = _string;
        }
    }
}
