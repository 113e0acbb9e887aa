/*
 * Clicking the closed drawer, while it is active and no zoom backdrop exists, plays a sound and
 * swaps it for the open drawer object.
 */
using UnityEngine;

public class drawerclosedClicked : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject openDrawer;
    public AudioSource drawerOpenSound;


    private void OnMouseDown()
    {
        if(!GameObject.FindWithTag("zoom bg") && thisObject.activeSelf)
        {
            drawerOpenSound.Play();
            thisObject.SetActive(false);
            openDrawer.SetActive(true);
        }
        
    }
}
