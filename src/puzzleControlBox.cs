/*
 * Each click steps a keypad digit up by one, wrapping from 9 back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class puzzleControlBox : MonoBehaviour {

    public Text txtCtl;
    public int total;
    public int num;
    public AudioSource clickSound;
    public void OnMouseDown()
    {
        // The wrap test uses the stored total, not the displayed text. For example, text "8" makes
        // total 9, and the next click resets the text to "0".
        if (total < 9)
        {
            clickSound.Play();
            num = int.Parse(txtCtl.text);
            total = num + 1;
            txtCtl.text = total.ToString();
        }
        else
        {
            clickSound.Play();
            total = 0;
            txtCtl.text = total.ToString();
        }
    }
}
