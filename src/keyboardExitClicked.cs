/*
 * Closes the keyboard view on click, unless a "zoom bg" object is active, and turns back on the
 * common-area BoxCollider2D components that compOn1Clicked and computer_dummy_clicked turned off.
 */
using UnityEngine;

public class keyboardExitClicked : MonoBehaviour
{
    GameObject[] colliderOn;
    public GameObject keyboard;
    public AudioSource tapAudio;
    public GameObject _text;
    public GameObject _textBG;

    
    public void OnMouseDown()
    {
        if(GameObject.FindWithTag("zoom bg")==null)
        {
        tapAudio.Play();
        keyboard.SetActive(false);
        colliderOn = GameObject.FindGameObjectsWithTag("colliderCommonArea");
                    foreach(var go in colliderOn)
                    {
                        go.GetComponent<BoxCollider2D>().enabled = true;
                    } 
        // The message and its background are hidden together, and only when the message is
        // showing.
        if(_text.activeSelf)
        {
            _text.SetActive(false);
            _textBG.SetActive(false);
        }
        }
    }
}
