using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Forces the langUK object active once it is inactive, then removes this helper so the check never
/// runs again.
/// </summary>
public class lang : MonoBehaviour {

	public GameObject langUK;
    // Update is called once per frame
    void Update () {
		if (!langUK.activeSelf) {
			langUK.SetActive (true);
			Destroy (gameObject);
		}
	}
}
