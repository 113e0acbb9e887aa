/*
 * Hides the watched object two seconds after it becomes active; the check flag stops Update from
 * starting a new timer on every frame while one is pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class glow2Timer : MonoBehaviour {

    public GameObject thisObject;

    bool check = true;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (thisObject.activeSelf && check)
        {
            StartCoroutine(turnOff());
        }
		
	}

    IEnumerator turnOff()
    {
        check = false;
        yield return new WaitForSeconds(2f);
        thisObject.SetActive(false);
        check = true;

        yield return null;
    }
}
