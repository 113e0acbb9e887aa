/*
 * Opens a zoomed desk view on click, picking the lit view when uvlight is active and the plain
 * view otherwise. Both paths show the background, reveal paperclip and screws if they still exist,
 * and disable the common-area colliders. Nothing happens while a "zoom bg" object is active.
 */
using UnityEngine;

public class desk_clicked : MonoBehaviour
{

    public GameObject bg;
    public GameObject deskZoom;
    public GameObject desklightedZoom;
    public GameObject paperclip;
    public GameObject screws;
    public AudioSource tapSound;
    int beenClick;
    GameObject[] colliderOff;
    public GameObject uvlight;
    
    void OnMouseDown()
    {
        // uvlight is tested first, so once it is active the plain deskZoom never opens.
        if(uvlight.activeSelf == true && beenClick == 0 && GameObject.FindWithTag("zoom bg")==null)
        {
            tapSound.Play();
            beenClick = 1;
            bg.SetActive(true);
            desklightedZoom.SetActive(true);
            
            // Equals(null) is true for a destroyed Unity object, so a paperclip that was already
            // removed is skipped.
            if(!paperclip.Equals(null))
            paperclip.SetActive(true);
            
            if(!screws.Equals(null))
            screws.SetActive(true);
            
            beenClick = 0;
            colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
                    foreach(var go in colliderOff)
                    {
                        go.GetComponent<BoxCollider2D>().enabled = false;
                    }
        }
        else if(beenClick == 0 && GameObject.FindWithTag("zoom bg")==null)
        {
            tapSound.Play();
            beenClick = 1;
            bg.SetActive(true);
            deskZoom.SetActive(true);
            
            if(!paperclip.Equals(null))
            paperclip.SetActive(true);
            
            if(!screws.Equals(null))
            screws.SetActive(true);
            beenClick = 0;
            colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
                    foreach(var go in colliderOff)
                    {
                        go.GetComponent<BoxCollider2D>().enabled = false;
                    }
        }
        
    }
}
