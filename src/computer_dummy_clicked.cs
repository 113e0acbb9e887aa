/*
 * When no "zoom bg" object is active, a click plays a tap, opens the keyboard and disables the
 * BoxCollider2D on every active colliderCommonArea object; keyboardExitClicked turns them back on.
 */
using UnityEngine;

public class computer_dummy_clicked : MonoBehaviour
{

    public GameObject keyboard;
    GameObject[] colliderOff;
    public AudioSource tapAudio;
    
    public void OnMouseDown()
    {
        if(GameObject.FindWithTag("zoom bg")==null)
        {
        tapAudio.Play();
        keyboard.SetActive(true);
        colliderOff = GameObject.FindGameObjectsWithTag("colliderCommonArea");
                    foreach(var go in colliderOff)
                    {
                        go.GetComponent<BoxCollider2D>().enabled = false;
                    }
        }
    }
}
