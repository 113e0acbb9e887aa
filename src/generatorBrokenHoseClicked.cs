/*
 * Handles clicks on the generator's broken hose in three ways: a three-second hint zoom, fitting
 * the trimmed hose from the inventory, or a short view of the fixed hose. Fitting needs exactly
 * four objects tagged not_selected, which counting recounts on every click, plus one tagged
 * inventory_hose_trimmed_selected. It empties that slot, plays the hose animation and retags this
 * object generator_broken_hose_fixed. After that it checks for the generatorWithGas tag that
 * generatorClicked sets, to start the generator or show a waiting caption. disableCol and
 * enableCol bracket each view so other colliders take no clicks meanwhile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class generatorBrokenHoseClicked : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;
    public GameObject zoomObject;
    public GameObject zoomBG;
    public AudioSource tapSound;
    int count = 0;
    public GameObject hoseAnim;
    public GameObject thisObject;
    public GameObject hosePuzzleFix;
    private GameObject[] colliderOff;
    public GameObject generatorOnAudio;
    public GameObject greenBlink;
    public GameObject smoke;

    public void OnMouseDown()
    {
        // Runs before the checks so count matches the inventory tags at this click.
        counting();

        // Needs an object still tagged generator_broken_hose; after fitting, this object carries
        // the fixed tag, so later clicks reach the second branch.
        if (!GameObject.FindWithTag("zoom bg") && (GameObject.FindWithTag("generator_broken_hose")))
        {
            tapSound.Play();
            StartCoroutine(task());
        }
        else if (GameObject.FindWithTag("generator_broken_hose_fixed"))
        {
            disableCol();
            tapSound.Play();
            zoomBG.SetActive(true);
            hosePuzzleFix.SetActive(true);
            textBG.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[49];
            newText.gameObject.SetActive(true);
            StartCoroutine(hoseFixed());
        }
    }

    IEnumerator hoseFixed()
    {
        yield return new WaitForSeconds(3);
        zoomBG.SetActive(false);
        hosePuzzleFix.SetActive(false);
        enableCol();

    }

    IEnumerator task()
    {
        // Example: one slot tagged inventory_hose_trimmed_selected and four tagged not_selected
        // give count 4 and the hose is fitted; a count of 3 or 5 goes to the hint branch.
        if (count == 4 && GameObject.FindWithTag("inventory_hose_trimmed_selected"))
        {
            Destroy(GameObject.Find("generator_hose"));

            disableCol();


            GameObject hoseInv = GameObject.FindWithTag("inventory_hose_trimmed_selected");
            UnityEngine.UI.Image hoseImage = hoseInv.GetComponent<UnityEngine.UI.Image>();

            // A null sprite and zero alpha empty the slot, so the first-empty-slot search in
            // circuitBreakerClicked can reuse it; the not_selected tag drops the selection.
            hoseImage.sprite = null;
            hoseImage.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0f);


            hoseInv.tag = "not_selected";

            hoseAnim.SetActive(true);

            // This tag is what OnMouseDown and generatorClicked's petrolAnimation test to know the
            // hose is fitted.
            thisObject.tag = "generator_broken_hose_fixed";

            yield return new WaitForSeconds(2);
            enableCol();
            // Disabling the Animator after two seconds stops the hose animation on its current
            // pose.
            hoseAnim.GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(2);

            // With gas in and no zoom open, the generator starts with smoke, running audio, green
            // light and entry 48; without gas, entry 47 is shown. If a zoom bg exists now, neither
            // branch runs.
            if (GameObject.FindWithTag("generatorWithGas") && GameObject.FindWithTag("generator_broken_hose_fixed") && !GameObject.FindWithTag("zoom bg"))
            {

                Debug.Log("running generator audio");
                smoke.SetActive(true);
                generatorOnAudio.SetActive(true);
                newText.gameObject.SetActive(true);
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[48];
                textBG.SetActive(true);

                greenBlink.SetActive(true);
            }
            if (!GameObject.FindWithTag("generatorWithGas") && GameObject.FindWithTag("generator_broken_hose_fixed") && !GameObject.FindWithTag("zoom bg"))
            {
                
                newText.gameObject.SetActive(true);
                textBG.SetActive(true);
                string[] linesInFile = languageChange.TextFile.text.Split('\n');
                newText.text = linesInFile[47];

            }


        }
        else
        {
            // Hint branch: entry 46 and the zoom are shown for three seconds with colliders off.
            disableCol();
            zoomBG.SetActive(true);
            textBG.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[46];
            newText.gameObject.SetActive(true);
            zoomObject.SetActive(true);
            yield return new WaitForSeconds(3);
            zoomBG.SetActive(false);
            zoomObject.SetActive(false);
            enableCol();
        }
    }



    private void counting()
    {
        if (GameObject.FindWithTag("not_selected"))
        {
            // Counts every object in the scene with this tag, not only inventory slots.
            count = GameObject.FindGameObjectsWithTag("not_selected").Length;
        }
        else
        {
            count = 0;
            Debug.Log(count);
        }
    }

    private void disableCol()
    {
        colliderOff = GameObject.FindGameObjectsWithTag("collider");
        foreach (var item in colliderOff)
        {
            item.GetComponent<BoxCollider2D>().enabled = false;
        }
        // Name lookups are checked, so these helpers still work once either generator object is
        // gone.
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
