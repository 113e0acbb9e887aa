/*
 * Checks a six-slot code on the on-screen keyboard when this object is clicked. Each click plays a
 * tap and counts how many slots hold their expected character. A full match swaps the dummy
 * computer for the solved one and shows a zoomed clue; any other result shows a message line read
 * from languageChange.TextFile. The solved path ends in a three-second coroutine that restores
 * colliders and removes the keyboard.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnterClicked : MonoBehaviour
{
    int count;
    public Text text1, text2, text3, text4, text5, text6;
    public GameObject comp_dummy,comp_solved, zoomClue, zoomBG, keyboard;
   public AudioSource tapAudio;
   public Text newText;
   public GameObject _txtBG, compOn1;
   public GameObject textHolder;

   public AudioSource puzzleSolvedAudio;



    public void OnMouseDown()
    {
        tapAudio.Play();
        // count is a field that keeps its value between clicks, so it must be zeroed first or
        // earlier matches would add up.
        count = 0;
        counting();
        if(count == 6)
        {
            newText.gameObject.SetActive(false);
            _txtBG.SetActive(false);
            Destroy(comp_dummy);
            comp_solved.SetActive(true);          
            zoomBG.SetActive(true);
            zoomClue.SetActive(true);
            Destroy(compOn1);
            // Alpha 0 hides the keyboard sprite at once, but the object is only destroyed when
            // task finishes.
            keyboard.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
            textHolder.SetActive(false);
            puzzleSolvedAudio.Play();

            StartCoroutine(task());
        }
        else
        {
            newText.gameObject.SetActive(true);
            string[] _readFile =  languageChange.TextFile.text.Split('\n');
                newText.text = _readFile[93];
            _txtBG.SetActive(true);
        }
        
    }


    void counting()
    {
        if(text1.text == "6")
        count = count + 1;
        
        if(text2.text == "8")
        count = count + 1;

        if(text3.text == "2")
        count = count + 1;
        
        if(text4.text == "M")
        count = count + 1;
        
        if(text5.text == "B")
        count = count + 1;

        if(text6.text == "9")
        count = count + 1;

    }
     IEnumerator task()
        {
            yield return new WaitForSeconds(3);
            collidersManager.enableCol();
            Destroy(keyboard);
            zoomClue.SetActive(false);
            zoomBG.SetActive(false);
        }
}
