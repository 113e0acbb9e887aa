/*
 * Closing the settings panel restores the play view for whichever room is showing. The room is
 * picked by finding an active object with a known name, in a fixed order starting with Room1Items,
 * and only the first match runs. Every branch needs the zoom bg tag to be absent. Each hides the
 * hourglass and language panel, shows the hint, plays the menu sound, and swaps the panel and
 * slider back for the settings button. Then it does room-specific work: turning on the slots,
 * re-enabling colliders or showing a holder object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class closeSettings : MonoBehaviour {

    public GameObject _slider;
    public GameObject _settings;
    public AudioSource menuAudio;

    public GameObject settingsButton;

    /// <summary>
    /// Filled fresh on each click from a tag search and holds nothing between clicks.
    /// </summary>
    GameObject[] colliderOn;

    public GameObject slot1, slot2, slot3, slot4, slot5;
    public GameObject closetroom, elevatorHolder;

    public GameObject language, hint, hourglass;

    public void OnMouseDown()
    {
        // If no branch matches, for example while a zoom view is open, the click does nothing.
        if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("Room1Items"))
        {
            // The activeSelf check only skips a redundant call, and the hourglass ends up hidden
            // either way.
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            menuAudio.Play();
            turnOnSlots();
            settingsButton.SetActive(true);
            // FindGameObjectsWithTag returns only active objects, so colliders on hidden objects
            // stay as they are. Every object found is expected to carry a BoxCollider2D.
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");
            foreach (GameObject col in colliderOn)
            {
                col.GetComponent< BoxCollider2D>().enabled = true;
            }

            _settings.SetActive(false);
            _slider.SetActive(false);
        }

        else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("BasementItems"))
        {
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            menuAudio.Play();
            turnOnSlots();
            settingsButton.SetActive(true);
            _settings.SetActive(false);
            _slider.SetActive(false);

            // The basement uses the plain collider tag rather than colroom1.
            colliderOn = GameObject.FindGameObjectsWithTag("collider");
            foreach (GameObject col in colliderOn)
            {
                col.GetComponent<BoxCollider2D>().enabled = true;
            }

            // Either generator object may be absent, so each is found before use. The generator
            // has a PolygonCollider2D, and generator_broken_hose has a BoxCollider2D.
            if (GameObject.Find("generator"))
            {
                GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
            }
            if (GameObject.Find("generator_broken_hose"))
            {
                GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
            }

        }



        else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("Elevator"))
        {
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            menuAudio.Play();
            settingsButton.SetActive(true);
            _settings.SetActive(false);
            _slider.SetActive(false);
            // This elevator branch does not turn on the slots. Instead it shows elevatorHolder
            // again.
            elevatorHolder.SetActive(true);
        }
        else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("StorageRoom"))
        {
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            menuAudio.Play();
            turnOnSlots();
            settingsButton.SetActive(true);
            _settings.SetActive(false);
            _slider.SetActive(false);
            // The storage, common area, computer, closet and exit branches all call
            // collidersManager.enableCol instead of doing a tag search here.
            collidersManager.enableCol();
        }
        else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("commonArea"))
        {
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            menuAudio.Play();
            turnOnSlots();
            settingsButton.SetActive(true);
            _settings.SetActive(false);
            _slider.SetActive(false);
            collidersManager.enableCol();

        }
        else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("compRoom"))
        {
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            menuAudio.Play();
            turnOnSlots();
            settingsButton.SetActive(true);
            _settings.SetActive(false);
            _slider.SetActive(false);
            collidersManager.enableCol();
        }
        else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("ClosetRoom"))
        {
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            // The closet room branch also shows closetroom again.
            closetroom.SetActive(true);
            menuAudio.Play();
            turnOnSlots();
            settingsButton.SetActive(true);
            _settings.SetActive(false);
            _slider.SetActive(false);
            collidersManager.enableCol();
        }
        else if (!GameObject.FindWithTag("zoom bg") && GameObject.Find("ExitRoom"))
        {
            if (hourglass.activeSelf)
            {
                hourglass.SetActive(false);
            }
            hint.SetActive(true);
            language.SetActive(false);
            // The exit room branch also shows closetroom, the same object the closet branch uses.
            closetroom.SetActive(true);
            menuAudio.Play();
            turnOnSlots();
            settingsButton.SetActive(true);
            _settings.SetActive(false);
            _slider.SetActive(false);
            collidersManager.enableCol();
        }
    }

    /// <summary>
    /// Shows all five slot objects. It is called from every branch except the elevator one.
    /// </summary>
    public void turnOnSlots()
    {
        slot1.SetActive(true);
        slot2.SetActive(true);
        slot3.SetActive(true);
        slot4.SetActive(true);
        slot5.SetActive(true);
    }
}
