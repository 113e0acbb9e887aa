/*
 * Opens the keypad view on every click, with no check for an already open zoom view. It also
 * disables all active "colroom1" colliders so other room objects stop responding while the keypad
 * shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class cellDoorFinalClickanytime : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject zoomBG;
    public GameObject keypad;
    public AudioSource tapSound;
    GameObject[] colliderOff;
    private void OnMouseDown()
    {
        tapSound.Play();
        zoomBG.SetActive(true);
        keypad.SetActive(true);
        colliderOff = GameObject.FindGameObjectsWithTag("colroom1");

        foreach (GameObject thisCollider in colliderOff)
        {
            thisCollider.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
}
