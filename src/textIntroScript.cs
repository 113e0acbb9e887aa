using UnityEngine;
using UnityEngine.UI;

public class textIntroScript : MonoBehaviour
{
    public GameObject _thisObject;
    GameObject[] colliderOff;
    GameObject[] colliderOn;
    public GameObject _settings;
    public Text txt1;
    public Text txt2;
    public Text txt3;
    public Text skip;
    /// <summary>
    /// This is the intro length in seconds, reduced by the frame time each frame.
    /// </summary>
    float counter = 21f;
    void Start()
    {
        string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
        txt1.text = data[130].ToString();
        txt2.text = data[131].ToString();
        txt3.text = data[132].ToString();
        skip.text = data[133].ToString();
        _settings.GetComponent<BoxCollider2D>().enabled = false;
        colliderOff = GameObject.FindGameObjectsWithTag("colroom1");
        foreach (GameObject col in colliderOff)
            col.GetComponent<BoxCollider2D>().enabled = false;
    }



    // Update is called once per frame
    void Update()
    {
        // The restore branch runs on the first frame after the counter goes below zero, about 21
        // seconds after the start.
        if (counter >= 0)
        {
            counter -= Time.deltaTime;
        }
        else
        {
            // GameObject.Find only sees active objects, so the Skip object is destroyed only if it
            // is still active.
            Object.Destroy(GameObject.Find("Skip"));
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");
            foreach (GameObject col in colliderOn)
                col.GetComponent<BoxCollider2D>().enabled = true;
            _settings.GetComponent<BoxCollider2D>().enabled = true;
            Object.Destroy(_thisObject);
        }
    }
}
