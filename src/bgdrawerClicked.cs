/*
 * Closes the drawer close-up when its backdrop is clicked and restores clicks on the scene, and
 * briefly captions the knife or tape as each is taken. If an object tagged "zoom bg" exists, it
 * plays the tap sound and hides the close-up, its caption and any knife or tape still present. In
 * every case it then turns the scene's colliders back on, which hoseClicked turns off while its
 * own close-up is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bgdrawerClicked : MonoBehaviour
{
    public GameObject zoomBGdrawer;
    public GameObject drawerZoom;
    public GameObject knife;
    public GameObject tape;
    public GameObject txt;
    public Text newText;
    public GameObject textBG;

    public AudioSource tapSound;

    private GameObject[] colliderOff;

    void OnMouseDown()
    {

        if (GameObject.FindWithTag("zoom bg"))
        {
            tapSound.Play();

            zoomBGdrawer.SetActive(false);
            drawerZoom.SetActive(false);         
            txt.SetActive(false);
            textBG.SetActive(false);

            // Unity's Equals treats a destroyed object as null, so a knife already removed by
            // killKnife is skipped.
            if (!knife.Equals(null))
            {
                knife.SetActive(false);
            }
            if (!tape.Equals(null))
            {
                tape.SetActive(false);
            }

        }
        // This runs even when no zoom backdrop was found, so a click always re-enables the tagged
        // colliders.
        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject t in colliderOff)
        {
            t.GetComponent<BoxCollider2D>().enabled = true;
        }
        // Each generator object is looked up before use, so its collider is only touched while
        // that object exists.
        if (GameObject.Find("generator"))
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        if (GameObject.Find("generator_broken_hose"))
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
    }

    public void destroyTape()
    {
        StartCoroutine(killTape());
    }

    IEnumerator killTape()
    {
        textBG.SetActive(true);        
        newText.gameObject.SetActive(true);
        newText.text = ("Tape.");
        // The tape is destroyed at once, while the caption stays up for three seconds before it is
        // cleared and hidden.
        Destroy(tape);
        yield return new WaitForSeconds(3.0f);
        newText.text = (null);
        textBG.SetActive(false);
        newText.gameObject.SetActive(false);
    }

    public void destroyKnife()
    {
        StartCoroutine(killKnife());
    }

    IEnumerator killKnife()
    {

        textBG.SetActive(true);

        newText.gameObject.SetActive(true);
        newText.text = ("Knife.");
        Destroy(knife);
        yield return new WaitForSeconds(3.0f);
        newText.text = (null);
        textBG.SetActive(false);
        newText.gameObject.SetActive(false);
    }
}
