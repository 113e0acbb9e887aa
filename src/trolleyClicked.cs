/*
 * A trolley click starts its animation, shows the magnet and wall clue, and disables the storage
 * colliders. Two seconds later, it enables the magnet collider if an active object named magnet
 * still exists, along with the wall clue and storage colliders. It then disables the trolley's
 * collider and animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class trolleyClicked : MonoBehaviour
{
    public GameObject trolleyAnim;
    public GameObject wallClue;
    public GameObject magnet;
    GameObject[] colliderOff;
    GameObject[] colliderOn;
    public AudioSource trolleyAudio;
    public void OnMouseDown()
    {
        // If the trolley carried the colliderStorage tag, untagging it keeps it out of the
        // re-enable loop below, so its collider stays off.
        trolleyAnim.tag = "Untagged";
        trolleyAnim.gameObject.GetComponent<Animator>().enabled = true;
        colliderOff = GameObject.FindGameObjectsWithTag("colliderStorage");
        foreach (GameObject col in colliderOff)
        {
            col.GetComponent<BoxCollider2D>().enabled = false;
        }
        magnet.SetActive(true);
        wallClue.SetActive(true);
        trolleyAudio.Play();
        StartCoroutine(task());

    }
    private IEnumerator task ()
    {
        yield return new WaitForSeconds(2f);
        // GameObject.Find only returns active objects, so the collider is enabled only if the
        // magnet has not been picked up and destroyed by then.
        if (GameObject.Find("magnet")) {
            magnet.GetComponent<BoxCollider2D>().enabled = true; }
        wallClue.GetComponent<BoxCollider2D>().enabled = true;
        colliderOn = GameObject.FindGameObjectsWithTag("colliderStorage");
        foreach (GameObject col in colliderOn)
        {
            col.GetComponent<BoxCollider2D>().enabled = true;
        }
        trolleyAnim.GetComponent<BoxCollider2D>().enabled = false;
        trolleyAnim.gameObject.GetComponent<Animator>().enabled = false;
    }
}
