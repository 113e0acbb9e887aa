/*
 * Clicking the start object plays a tap sound and, on the first click only, disables its collider
 * and fades out for three seconds. It then keeps the audio, camera, language and admanager objects
 * alive and loads the scene at nextSceneIndex in place of the current one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadscene : MonoBehaviour
{
    public int nextSceneIndex;
    public GameObject audioScript;
    /// <summary>
    /// This stops a second click from starting another load. It is never reset, because the whole
    /// scene is replaced.
    /// </summary>
    bool load = false;
    public AudioSource tapAudio;

    public Animator fade;
    public Scene main, room1;

    public GameObject language;

    public GameObject mainCamera, admanager;

    public void OnMouseDown()
    {
        tapAudio.Play();
        if (!load)
        {
            load = true;
            StartCoroutine(loadRoom1());
        }
    }

    /// <summary>
    /// This loads the next scene additively, moves audioScript into it and unloads the scene one
    /// index lower. It assumes the new scene sits at position 1 in the loaded-scene list.
    /// </summary>
    IEnumerator ChangeScene()
    {
        GetComponent<BoxCollider2D>().enabled = false;
        fade.Play("fadeMain");
        yield return new WaitForSeconds(3f);

        
        SceneManager.LoadScene(nextSceneIndex, LoadSceneMode.Additive);
        Scene nextScene = SceneManager.GetSceneAt(1);
        SceneManager.MoveGameObjectToScene(audioScript, nextScene);

        yield return null;
        SceneManager.UnloadSceneAsync(nextSceneIndex - 1);
    }

    IEnumerator loadRoom1()
    {
        GetComponent<BoxCollider2D>().enabled = false;
        fade.Play("fadeMain");
        yield return new WaitForSeconds(3f);

        // DontDestroyOnLoad lets these objects survive the Single load below. It only works on
        // root objects.
        DontDestroyOnLoad(audioScript);
        DontDestroyOnLoad(mainCamera);
        DontDestroyOnLoad(language);
        DontDestroyOnLoad(admanager);

        SceneManager.LoadScene(nextSceneIndex, LoadSceneMode.Single);
        yield return null;
        SceneManager.UnloadSceneAsync(nextSceneIndex - 1);
    }
}
