/*
 * On the first click, waits one frame and makes the already loaded scene named Room1 the active
 * scene. Later clicks do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadRoom1 : MonoBehaviour {

    public int nextSceneIndex;
    public GameObject audioScript;
    private bool load;

    private void Start()
    {
        audioScript = GameObject.Find("audioMain");
    }

    public void OnMouseDown()
    {
        // load flips once and is never cleared, so the switch can start only once.
        if (!load)
        {
            load = true;
            StartCoroutine(ChangeScene());
        }
    }

    IEnumerator ChangeScene()
    {
		// Waits one frame before the call. SetActiveScene only works if a scene named Room1 is
		// already loaded.
		yield return null;
		UnityEngine.SceneManagement.SceneManager.SetActiveScene(SceneManager.GetSceneByName("Room1"));
    }
}
