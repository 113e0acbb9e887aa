/*
 * On the main menu, each click plays a tap sound and moves the chosen language one step along
 * English, French, Japanese, Mandarin, Russian, Spanish and back to English. The active flag
 * decides the next one, and afterwards only the new flag is shown. The new name is stored as the
 * tag of the object named LanguageMain, which languageInitialize reads once Room1Items appears.
 */
using UnityEngine;

public class languageMainClicked : MonoBehaviour
{

    public GameObject englishUK, french, japanese, mandarin, russian, spanish;
    public AudioSource tapAudio;

    // Use this for initialization
    public void Awake()
    {
    }

    public void OnMouseDown()
    {
        tapAudio.Play();
        // Only the first active flag is acted on, and with none active only the sound plays. For
        // example, mandarin active leads to russian shown and the tag set to Russian.
        if (englishUK.activeSelf)
        {
            englishUK.SetActive(false);
            french.SetActive(true);
            // This needs an active object named LanguageMain, and every tag written here must be
            // defined in the project's tag list.
            GameObject.Find("LanguageMain").tag = "French";
            japanese.SetActive(false);
            mandarin.SetActive(false);
            russian.SetActive(false);
            spanish.SetActive(false);
        }
        else if (french.activeSelf)
        {
            englishUK.SetActive(false);
            french.SetActive(false);
            japanese.SetActive(true);
            GameObject.Find("LanguageMain").tag = "Japanese";
            mandarin.SetActive(false);
            russian.SetActive(false);
            spanish.SetActive(false);
        }
        else if (japanese.activeSelf)
        {
            englishUK.SetActive(false);
            french.SetActive(false);
            japanese.SetActive(false);
            mandarin.SetActive(true);
            GameObject.Find("LanguageMain").tag = "Mandarin";
            russian.SetActive(false);
            spanish.SetActive(false);
        }
        else if (mandarin.activeSelf)
        {
            englishUK.SetActive(false);
            french.SetActive(false);
            japanese.SetActive(false);
            mandarin.SetActive(false);
            russian.SetActive(true);
            spanish.SetActive(false);
            GameObject.Find("LanguageMain").tag = "Russian";
        }
        else if (russian.activeSelf)
        {
            french.SetActive(false);
            japanese.SetActive(false);
            mandarin.SetActive(false);
            russian.SetActive(false);
            englishUK.SetActive(false);
            spanish.SetActive(true);
            GameObject.Find("LanguageMain").tag = "Spanish";
        }
        else if (spanish.activeSelf)
        {
            french.SetActive(false);
            japanese.SetActive(false);
            mandarin.SetActive(false);
            russian.SetActive(false);
            englishUK.SetActive(true);
            spanish.SetActive(false);
            GameObject.Find("LanguageMain").tag = "English";
        }
    }
}
