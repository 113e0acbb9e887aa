/*
 * Moves the player from the storage room to the elevator on click, but only while the invisible
 * door object is active; footsteps and a fade play first, and the rooms swap after half a second.
 */
using System.Collections;
using UnityEngine;

public class loadStoragetoElevator : MonoBehaviour {
    public GameObject elevatorDoorInvi;
    public GameObject storageRoom;
    public GameObject elevator;
    public BoxCollider2D _swtich;

    public Animator upper;
    public Animator lower;
    public AudioSource footstep;
    public Animator fadeToBlack;

    public void OnMouseDown()
    {
        if (elevatorDoorInvi.activeSelf)
        {
            StartCoroutine(ChangeScene());
        }
    }
    
    IEnumerator ChangeScene()
    {
        footstep.Play();
        fadeToBlack.Play("fade");
        yield return new WaitForSeconds(0.5f);
        _swtich.enabled = true;
        storageRoom.SetActive(false);
        elevator.SetActive(true);
        // Deactivating the door object makes further clicks here do nothing until something
        // activates it again.
        elevatorDoorInvi.SetActive(false);
    }
}
