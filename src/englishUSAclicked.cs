/*
 * Each click plays a tap sound and moves the in-game language one step along the order English,
 * French, Japanese, Mandarin, Russian, Spanish, then back to English. The flag that is currently
 * active decides the step. Afterwards only the new flag is shown, and its name is written as the
 * tag of the object named Language, which langIndicator reads.
 */
using UnityEngine;

public class englishUSAclicked : MonoBehaviour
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
        // The if-else chain acts only on the first active flag, and with none active the click
        // only plays the sound. For example, with french active, japanese is shown, the others are
        // hidden and the tag becomes Japanese.
        if (englishUK.activeSelf)
        {
            englishUK.SetActive(false);
            french.SetActive(true);
            // GameObject.Find needs an active object named Language, and each tag name used must
            // exist in the project's tag list.
            GameObject.Find("Language").tag = "French";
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
            GameObject.Find("Language").tag = "Japanese";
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
            GameObject.Find("Language").tag = "Mandarin";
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
            GameObject.Find("Language").tag = "Russian";
        }
        else if (russian.activeSelf)
        {
            french.SetActive(false);
            japanese.SetActive(false);
            mandarin.SetActive(false);
            russian.SetActive(false);
            englishUK.SetActive(false);
            spanish.SetActive(true);
            GameObject.Find("Language").tag = "Spanish";
        }
        else if (spanish.activeSelf)
        {
            french.SetActive(false);
            japanese.SetActive(false);
            mandarin.SetActive(false);
            russian.SetActive(false);
            englishUK.SetActive(true);
            spanish.SetActive(false);
            GameObject.Find("Language").tag = "English";
        }
    }
}
