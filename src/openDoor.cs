/*
 * A click made while no zoom view is open plays a sound, shows the replacement door object and
 * destroys this door.
 */
using UnityEngine;

public class openDoor : MonoBehaviour {
    public GameObject thisDoor;
    public GameObject inviDoor;
    public AudioSource tapSound;
    int beenClicked = 0;
	private void OnMouseDown()
    {
        if (beenClicked == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            // beenClicked is set and cleared within the same call, so it is always 0 between
            // clicks.
            beenClicked = 1;
            tapSound.Play();
            inviDoor.SetActive(true);
            Destroy(thisDoor);
            beenClicked = 0;
        }
	}
}
