/*
 * This carries the main-menu language choice into room 1. Once objects named Room1Items and
 * LanguageMain are both active, it copies LanguageMain's tag onto the language object and shows
 * the matching flag. Then it destroys LanguageMain and the referenced script component, so the
 * copy happens only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class languageInitialize : MonoBehaviour {

    public GameObject english, french, japanese, mandarin, russian, spanish;
    public languageInitialize scriptLanguage;
    public GameObject language;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        if(GameObject.Find("Room1Items") && GameObject.Find("LanguageMain"))
        {
            Debug.Log("test");
            GameObject lind = GameObject.Find("LanguageMain");
            if (lind.tag == "English")
            {
                language.tag = "English";
                english.SetActive(true);
            }

            else if (lind.tag == "French")
            {
                language.tag = "French";
                french.SetActive(true);
            }

            else if (lind.tag == "Japanese")
            {
                language.tag = "Japanese";
                japanese.SetActive(true);
            }

            else if (lind.tag == "Mandarin")
            {
                language.tag = "Mandarin";
                mandarin.SetActive(true);
            }

            else if (lind.tag == "Russian")
            {
                language.tag = "Russian";
                russian.SetActive(true);
            }

            else if (lind.tag == "Spanish")
            {
                language.tag = "Spanish";
                spanish.SetActive(true);
            }

            // LanguageMain is destroyed even when its tag matched no branch, in which case
            // language keeps its old tag and no flag is shown.
            Object.Destroy(lind);
            // Destroying a component removes only that component and leaves its game object in
            // place.
            Object.Destroy(scriptLanguage);
        }
        
    }
}
