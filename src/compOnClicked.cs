/*
 * Shows a zoom overlay and object for three seconds when clicked, with the common-area colliders
 * off meanwhile; task then hides both and calls collidersManager.enableCol.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class compOnClicked : MonoBehaviour
{


    public GameObject zoomObject;
    public GameObject zoomBG;
    GameObject[] colliderOff;
    public AudioSource tapAudio;
    
    public void OnMouseDown()
    {
        // Clicks are ignored while any active object has the "zoom bg" tag, because FindWithTag
        // only finds active objects.
        if(GameObject.FindWithTag("zoom bg")==null)
        {
        tapAudio.Play();
        zoomBG.SetActive(true);
        zoomObject.SetActive(true);
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
                    foreach(var go in colliderOff)
                    {
                        go.GetComponent<BoxCollider2D>().enabled = false;
                    } 
        StartCoroutine(task());              
        }
    }

    IEnumerator task()
    {
        yield return new WaitForSeconds(3);
        zoomBG.SetActive(false);
        zoomObject.SetActive(false);
        collidersManager.enableCol();
    }
    
}
