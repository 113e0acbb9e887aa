/*
 * Compacts a five-slot inventory bar to the left. When a slot is empty and the slot to its right
 * has a sprite, the sprite moves left, and the emptied slot is cleared and made fully transparent.
 * Only the first such pair from slot1 upward moves per call, so a gap closes one step at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class slot : MonoBehaviour {

	public Image slot1;
	public Image slot2;
	public Image slot3;
	public Image slot4;
	public Image slot5;


	public AudioSource invSound;

    // Update is called once per frame
    void Update () {
		// A new coroutine starts every frame, and its body runs at once up to the yield. The
		// one-second wait therefore delays nothing, and one shift can happen on each frame.
		StartCoroutine (timer ());
	}
    IEnumerator timer()
    {
        if (slot2.sprite != null && slot1.sprite == null)
        {
            slot1.sprite = slot2.sprite;
            slot1.color = new Color(255, 255, 255, 255);
            slot2.color = new Color(1, 1, 1, 0);
            slot2.sprite = null;

        }
        else if (slot3.sprite != null && slot2.sprite == null)
        {
            slot2.sprite = slot3.sprite;
            slot2.color = new Color(255, 255, 255, 255);
            slot3.color = new Color(1, 1, 1, 0);
            slot3.sprite = null;
        }
        else if (slot4.sprite != null && slot3.sprite == null)
        {
            slot3.sprite = slot4.sprite;
            slot3.color = new Color(255, 255, 255, 255);
            slot4.color = new Color(1, 1, 1, 0);
            slot4.sprite = null;
        }
        else if (slot5.sprite != null && slot4.sprite == null)
        {
            slot4.sprite = slot5.sprite;
            slot4.color = new Color(255, 255, 255, 255);
            slot5.color = new Color(1, 1, 1, 0);
            slot5.sprite = null;
        }
        yield return new WaitForSeconds(1f);
    }
}
