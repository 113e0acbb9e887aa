/*
 * A click leaves the common area as the only active room among the four referenced. room1, the
 * storage room and the basement are turned off if active, and the common area is turned on if it
 * was inactive.
 */
using UnityEngine;

public class commonroomLoad : MonoBehaviour {

	public GameObject room1;
	public GameObject storageRoom;
	public GameObject commonArea;
    public GameObject basement;

	public void OnMouseDown () {
        if (room1.activeSelf)
        {
            room1.SetActive(false);
        }
        if (storageRoom.activeSelf)
        {
            storageRoom.SetActive(false);
        }
        if (this.basement.activeSelf)
        {
            this.basement.SetActive(false);
        }
        if (!commonArea.activeSelf)
        {
            commonArea.SetActive(true);
        }
	}
}
