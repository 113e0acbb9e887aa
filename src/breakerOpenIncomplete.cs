using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class breakerOpenIncomplete : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public GameObject zoomBG;
    public GameObject zoomObject;
    private int changeString; //0 for after tap 1 for opposite
    public AudioSource tapSound;

    private GameObject[] colliderOff;
    /// <summary>
    /// Number of objects tagged "not_selected", set by counting() at the start of every tap.
    /// </summary>
    private int count;

    private Image breakerImage;
    private GameObject breakerObject;
    public GameObject thisObject;
    public GameObject fixedObject;

    public GameObject cbAnim;
    public AudioSource FxiedcircuitAudio;

    public void OnMouseDown() 
    {    
        //CHECK WHICH ITEM IS SELECTED
        counting();
        // This branch needs the breaker item not selected and the second branch needs it selected,
        // and nothing here changes tags first, so one tap runs at most one of them.
        if (!GameObject.FindWithTag("zoom bg") && !GameObject.FindWithTag("inventory_circuit_breaker_selected"))
        {
            if (changeString == 0)
            {                
                tapSound.Play();
                string textLine = languageChange.TextFile.text;
                string[] linesArray = textLine.Split('\n'); // split text needed
                newText.text = linesArray[43]; // change text!

                zoomObject.SetActive(true);
                zoomBG.SetActive(true);          

                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);

                // task starts by waiting, so disableCol() below still runs before the colliders
                // are re-enabled three seconds later.
                StartCoroutine(task());
                
                changeString = 1;
            }
            else if (changeString == 1)
            {                
                tapSound.Play();
                string textLine = languageChange.TextFile.text;
                string[] linesArray = textLine.Split('\n'); // split text needed
                newText.text = linesArray[44]; // change text!

                zoomObject.SetActive(true);
                zoomBG.SetActive(true);          

                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);

                StartCoroutine(task());
                
                changeString = 0;
            } 
            disableCol();
        }  

        //IF NEEDED ITEM
        if (count == 4 && GameObject.FindWithTag("inventory_circuit_breaker_selected")) 
        { 
            tapSound.Play();
            breakerObject = GameObject.FindGameObjectWithTag("inventory_circuit_breaker_selected");
            breakerImage = breakerObject.GetComponent<Image>();
            // Zero alpha plus a null sprite makes the inventory slot look empty.
            breakerImage.GetComponent<Image>().color = new Color(1,1,1,0);
            breakerImage.sprite = null;
            // Setting tag on the component retags its GameObject, so the item is no longer found
            // as selected.
            breakerImage.tag = "not_selected";
            disableCol();
            StartCoroutine(circuitAnim());
        }
    }

    void counting()
    {
        // Falls back to 0 when no object carries the tag, instead of reading the length of an
        // empty search.
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
        }
        else
        {
            count = 0;
            Debug.Log(count);
        }    
    }
    
    IEnumerator circuitAnim()
    {
        cbAnim.SetActive(true);
        // The 2.1 second wait gives the breaker animation time to play before the fixed object
        // takes its place.
        yield return new WaitForSeconds(2.1f);
        FxiedcircuitAudio.Play();
        fixedObject.SetActive(true);
        // Undoes the disableCol() call made when the item was used.
        enableCol();
        Destroy(cbAnim);
        Destroy(thisObject);
    }   
    
    /// <summary>
    /// The same three-second restore as the hint branch's timer, leaving the message text visible.
    /// </summary>
    IEnumerator task()
    {
        yield return new WaitForSeconds(3);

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

    /// <summary>
    /// Turns off every BoxCollider2D tagged "collider" and the generator colliders when present,
    /// and enableCol() below turns the same set back on.
    /// </summary>
    void disableCol()
    {
        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject cda in colliderOff)
        {
            cda.GetComponent<BoxCollider2D>().enabled = false;  
        }
        if (GameObject.Find("generator"))
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
        if (GameObject.Find("generator_broken_hose"))
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;
    }

    void enableCol()
    {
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
