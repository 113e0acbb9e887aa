/*
 * Clicking this object loads the scene named Room1, which replaces the scene currently loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lookupRoom : MonoBehaviour {
	public void OnMouseDown(){
		SceneManager.LoadScene ("Room1");
	}
}
