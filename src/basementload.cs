/*
 * Clicking this object shows the basement and hides room 1 at once, with no fade.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class basementload : MonoBehaviour {

    public GameObject basementLoad;
    public GameObject room1;

    public void OnMouseDown()
    {
        basementLoad.SetActive(true);
        room1.SetActive(false);
    }
}
