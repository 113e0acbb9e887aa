/*
 * Shows a hint for about eight seconds of active time and then hides it, or hides it at once when
 * clicked, resetting the timer either way.
 */
using UnityEngine;

public class hintClose : MonoBehaviour {

    public GameObject hint;


    float count = 8f;
	
	// Update is called once per frame
	void Update () {

        if (hint.activeSelf && count >= 0)
        {
            count -= Time.deltaTime;
        }
        else
        {
            count = 8f;
            hint.SetActive(false);
        }

	}
    public void OnMouseDown()
    {
        Debug.Log("test");
        hint.SetActive(false);
        count = 8f;
    }
}
