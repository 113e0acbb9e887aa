/*
 * Plays a tap and puts "1" in the first slot among text1 to text6 whose text is empty; when none
 * is empty, nothing is written.
 */
using UnityEngine;
using UnityEngine.UI;


public class key1 : MonoBehaviour
{
    public Text text1, text2, text3, text4, text5, text6;
   public AudioSource tapAudio;
    
    public void OnMouseDown()
    {
        tapAudio.Play();
        // Only string.Empty counts as free, so a slot holding a space is treated as filled and
        // passed over.
        if(text1.text == string.Empty)
        {
            text1.text = "1";
        }
        else if(text2.text == string.Empty)
        {
            text2.text = "1";
        }
        else if(text3.text == string.Empty)
        {
            text3.text = "1";
        }
         else if(text4.text == string.Empty)
        {
            text4.text = "1";
        }
         else if(text5.text == string.Empty)
        {
            text5.text = "1";
        }
        else if(text6.text == string.Empty)
        {
            text6.text = "1";
        }
    }
}
