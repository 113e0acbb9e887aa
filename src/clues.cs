using UnityEngine;
using UnityEngine.UI;

public class clues : MonoBehaviour
{
    public Text head;
    public Text desc;
    public GameObject _clues;
    public AudioSource tapAudio;

    private void OnMouseDown()
    {
        tapAudio.Play();
        string[] data = languageChange.TextFile.text.Split(new char[] { '\n' });
        head.text = data[134];
        desc.text = data[135];
        // Only active objects tagged tutorial are found, so inactive ones are left as they are.
        GameObject[] x = GameObject.FindGameObjectsWithTag("tutorial");
        foreach (GameObject thisObject in x)
            thisObject.gameObject.SetActive(false);
        _clues.SetActive(true);
    }
}
