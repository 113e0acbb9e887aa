/*
 * Each frame, this waits for an active object named Language and shows the flag that matches its
 * tag. It then destroys its own game object so the check happens once. If the tag matches none of
 * the six names, nothing is shown and the check repeats on later frames.
 */
using UnityEngine;

public class langIndicator : MonoBehaviour {

    public GameObject englishUK;
    public GameObject french;
    public GameObject japanese;
    public GameObject mandarin;
    public GameObject russian;
    public GameObject spanish;

    void Update()
    {
        if (GameObject.Find("Language"))
        {
            // Find runs twice per frame while waiting, and the second call fetches the same object
            // for its tag.
            GameObject lind = GameObject.Find("Language");

            if (lind.tag == "English")
            {
                englishUK.SetActive(true);
                Object.Destroy(gameObject);
            }
            else if (lind.tag == "French")
            {
                french.SetActive(true);
                Object.Destroy(gameObject);
            }
            else if (lind.tag == "Japanese")
            {
                japanese.SetActive(true);
                Object.Destroy(gameObject);
            }
            else if (lind.tag == "Mandarin")
            {
                mandarin.SetActive(true);
                Object.Destroy(gameObject);
            }
            else if (lind.tag == "Russian")
            {
                russian.SetActive(true);
                Object.Destroy(gameObject);
            }
            else if (lind.tag == "Spanish")
            {
                spanish.SetActive(true);
                Object.Destroy(gameObject);
            }
        }
    }
}
