/*
 * On the first click with no zoom view open, shows a dummy zoom background, disables the
 * "colroom1" colliders and opens the keypad. Two seconds later it destroys its own GameObject, so
 * it cannot be clicked again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class controlBoxClicked : MonoBehaviour
{
    public GameObject zoombgDummy;
    public GameObject thisObject;
    /// <summary>
    /// Blocks repeat clicks during the two seconds before the object is destroyed.
    /// </summary>
    private int beenClicked = 0;
    public GameObject keypad;
    GameObject[] colliderOff;

    public void OnMouseDown()
    {
        if (beenClicked == 0)
        {
            if ((GameObject.FindWithTag("zoom bg")) == false)
            {
                beenClicked++;
                zoombgDummy.SetActive(true);

                colliderOff = GameObject.FindGameObjectsWithTag("colroom1");

                foreach (GameObject thisCollider in colliderOff)
                {
                    thisCollider.GetComponent<BoxCollider2D>().enabled = false;
                }
                StartCoroutine(task());
            }
        }
    }
    IEnumerator task()
    {
        // Runs as soon as the coroutine starts; only the destroy waits.
        keypad.SetActive(true);
        yield return new WaitForSeconds(2f);
        Destroy(gameObject);
    }
}
