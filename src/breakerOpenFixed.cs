using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class breakerOpenFixed : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public GameObject zoomBG;
    public GameObject zoomObject;
    public AudioSource tapSound;

    private GameObject[] colliderOff;
    

    public void OnMouseDown() 
    {    
        // An existing zoom background means a zoom view is already open, so a tap then does
        // nothing and cannot stack a second timer.
        if (!GameObject.FindWithTag("zoom bg"))
        {
            {                
                tapSound.Play();
                string textLine = languageChange.TextFile.text;
                string[] linesArray = textLine.Split('\n'); // split text needed
                // Index 45 is the 46th line of the language file, so the file needs at least 46
                // lines or this throws.
                newText.text = linesArray[45]; // change text!

                zoomObject.SetActive(true);
                zoomBG.SetActive(true);          

                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);

                // Turning off every tagged BoxCollider2D, plus the two generator colliders, keeps
                // other objects from reacting to taps while the zoom is up.
                colliderOff = GameObject.FindGameObjectsWithTag("collider");
                foreach (GameObject cda in colliderOff)
                {
                    cda.GetComponent<BoxCollider2D>().enabled = false;  
                }
                // The generator objects may be missing from the scene, so each Find result is
                // checked before GetComponent is called on it.
                if (GameObject.Find("generator"))
                    GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
                if (GameObject.Find("generator_broken_hose"))
                    GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;         

            } 
            StartCoroutine(task());
        }  
    }    
      
    IEnumerator task()
    {
        yield return new WaitForSeconds(3);

        // Only the zoom objects are hidden here, so the message stays on screen after the three
        // seconds.
        zoomObject.SetActive(false); 
        zoomBG.SetActive(false); 

        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject cda in colliderOff)
        {
            cda.GetComponent<BoxCollider2D>().enabled = true;  
        }
        if (GameObject.Find("generator"))
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        if (GameObject.Find("generator_broken_hose"))
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
    }
}
