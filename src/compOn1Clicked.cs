/*
 * On click, plays a sound, opens the zoomed keyboard and dummy computer, and disables the
 * BoxCollider2D of every active colliderCommonArea object so those objects stop taking clicks;
 * there is no zoom-overlay check here.
 */
using UnityEngine;

public class compOn1Clicked : MonoBehaviour
{
    public GameObject computer_dummy;
    public GameObject zoomKeyboard;
    GameObject[] colliderOff;
    public AudioSource clickSound;
    
    public void OnMouseDown()
    {
        clickSound.Play();
        zoomKeyboard.SetActive(true);
        computer_dummy.SetActive(true);
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
                    foreach(var go in colliderOff)
                    {
                        go.GetComponent<BoxCollider2D>().enabled = false;
                    }
        
    }
    
}
