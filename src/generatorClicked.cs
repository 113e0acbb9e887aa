/*
 * Handles clicks on the generator: pouring selected petrol from the inventory or, otherwise,
 * showing one of two alternating hint captions. Pouring needs exactly four objects tagged
 * not_selected and one tagged inventory_petrol_selected. It empties that slot, retags this object
 * generatorWithGas, destroys GenGasSelection and runs petrolAnimation. That coroutine plays the
 * pour sound, restores colliders, then starts the generator if the hose is already fixed, or shows
 * a caption. generatorBrokenHoseClicked checks the same two tags, so whichever repair finishes
 * second, with no zoom open, starts the generator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class generatorClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public AudioSource clickSound;
    /// <summary>
    /// Flips between 0 and 1 on hint clicks: the first shows entry 35, the next 36, then 35 again.
    /// </summary>
    private int changeString = 0;
    /// <summary>
    /// Set to 1 and back to 0 within the hint branch; petrolAnimation leaves it at 1 once the
    /// generator runs, which also closes the hint branch.
    /// </summary>
    int beenClick = 0;
    int count = 0;
    public GameObject petrolAnim;
    public AudioSource gasPour;
    public GameObject thisObject;

    private GameObject[] colliderOff;
    public GameObject generatorOnAudio;
    public GameObject greenBlink;
    public GameObject smoke;

    public void OnMouseDown()
    {
        counting();


        // The petrol branch comes first and has no zoom bg check. Four objects tagged not_selected
        // plus the selected petrol give count 4 and start the pour; any other count goes to the
        // hint branch.
        if (count == 4 && GameObject.FindWithTag("inventory_petrol_selected"))
        {
            disableCol();


            GameObject petrolInv = GameObject.FindWithTag("inventory_petrol_selected");
            UnityEngine.UI.Image petrolImage = petrolInv.GetComponent<UnityEngine.UI.Image>();

            // Zero alpha and a null sprite free the slot for reuse; the not_selected tag clears
            // the selection.
            petrolImage.sprite = null;
            petrolImage.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0f);


            petrolInv.tag = "not_selected";
            // The generatorWithGas tag blocks further hints and is tested by both generator
            // scripts before starting the generator.
            thisObject.tag = "generatorWithGas";
            


            Destroy(GameObject.Find("GenGasSelection"));
            StartCoroutine(petrolAnimation());
        }
        else if (beenClick == 0 && !GameObject.FindWithTag("zoom bg") && !GameObject.FindWithTag("generatorWithGas"))
        {
            if (changeString == 0)
            {
                beenClick = 1;
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[35];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 1;
                beenClick = 0;

            }
            else if (changeString == 1)
            {
                beenClick = 1;
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[36];
                clickSound.Play();
                textBG.gameObject.SetActive(true);
                newText.gameObject.SetActive(true);
                changeString = 0;
                beenClick = 0;

            }
        }
    }

    private void counting()
    {
        if (GameObject.FindWithTag("not_selected"))
        {
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
        }
        else
        {
            count = 0;
            Debug.Log(count);
        }
    }

    IEnumerator petrolAnimation()
    {
        // Waits 2 s, plays the pour sound three times half a second apart, then waits 2 s more:
        // about 5 s with colliders off before they return.
        petrolAnim.SetActive(true);
        yield return new WaitForSeconds(2);
        gasPour.Play();
        yield return new WaitForSeconds(.5f);
        gasPour.Play();
        yield return new WaitForSeconds(.5f);
        gasPour.Play();
        yield return new WaitForSeconds(2);
        enableCol();

        // The animation object is destroyed after use rather than hidden.
        Destroy(petrolAnim);
        


        // With both repairs done and no zoom open, this starts smoke, audio and the green light
        // and shows entry 37; with gas but no fixed hose, entry 38 is shown.
        if (GameObject.FindWithTag("generatorWithGas") && GameObject.FindWithTag("generator_broken_hose_fixed") && !GameObject.FindWithTag("zoom bg"))
        {

            beenClick = 1;
            smoke.SetActive(true);
            generatorOnAudio.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[37];
            textBG.SetActive(true);

            greenBlink.SetActive(true);
        }
        if (GameObject.FindWithTag("generatorWithGas") && !GameObject.FindWithTag("generator_broken_hose_fixed") && !GameObject.FindWithTag("zoom bg"))
        {
            newText.gameObject.SetActive(true);
            textBG.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[38];

        }
    }

    /// <summary>
    /// Same collider switch as in generatorBrokenHoseClicked; missing generator objects are
    /// skipped.
    /// </summary>
    private void disableCol()
    {
        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (var item in colliderOff)
        {
            item.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (GameObject.Find("generator"))
        {
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
        }
        if (GameObject.Find("generator_broken_hose"))
        {
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    private void enableCol()
    {
        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (var item in colliderOff)
        {
            item.GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameObject.Find("generator"))
        {
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        }
        if (GameObject.Find("generator_broken_hose"))
        {
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
        }

    }
}
