/*
 * Dismisses the intro. A click plays a tap, re-enables every "colroom1" box collider, turns on the
 * settings object and its collider, and then destroys the skip button and the intro animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class skip : MonoBehaviour {
    public GameObject introanim;
    GameObject[] colliderOn;
    public GameObject thisObject;
    public GameObject _settings;
    public AudioSource tapAudio;
    private void OnMouseDown()
    {
        tapAudio.Play();
        colliderOn = GameObject.FindGameObjectsWithTag("colroom1");
        foreach (GameObject GO in colliderOn)
        {
            GO.GetComponent<BoxCollider2D>().enabled = true;
        }
        _settings.GetComponent<BoxCollider2D>().enabled = true;
        _settings.SetActive(true);
        Destroy(thisObject);
        Destroy(introanim);
    }
}
