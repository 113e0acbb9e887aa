/*
 * Picks up the circuit breaker once. A click is accepted only while no object tagged "zoom bg"
 * exists; it plays a tap sound, shows the zoom view with a caption from the language text file,
 * hides its own sprite and switches off the scene's click colliders. The task coroutine then waits
 * one second, hides the backdrop, destroys the scene and zoom objects by name and places the
 * inventory circuit breaker sprite in the first empty of five slots. Last, it turns the colliders
 * back on. Since beenClick is only ever raised, the pickup runs once per component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class circuitBreakerClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject zoomObject;
    public GameObject thisObject;
    public UnityEngine.UI.Text newText;

    public UnityEngine.UI.Image slot1;
    public UnityEngine.UI.Image slot2;
    public UnityEngine.UI.Image slot3;
    public UnityEngine.UI.Image slot4;
    public UnityEngine.UI.Image slot5;

    public GameObject textBG;

    /// <summary>
    /// Alpha given to the slot image's colour when the circuit breaker sprite is placed in it.
    /// </summary>
    public float alpha = 255f;

    /// <summary>
    /// Raised on the first accepted click and never lowered, so later clicks are ignored.
    /// </summary>
    int beenClick = 0;

    public AudioSource tapSound;

    private GameObject[] colliderOff;
    private GameObject[] colliderOn;

    public void OnMouseDown()
    {
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            tapSound.Play();
            beenClick++;
             bg.SetActive(true);
            zoomObject.SetActive(true);
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);

            // Splits the shared language text on newlines and uses entry 32 as the caption, so the
            // text needs at least 33 lines or indexing throws.
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[32];
            

            // A fully transparent tint hides this object's sprite during the one-second wait
            // before task destroys the scene objects.
            thisObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);


            // Colliders are switched off so no other object takes clicks while the zoom is open;
            // task repeats the same tag lookup to switch them back on.
            colliderOff = GameObject.FindGameObjectsWithTag("collider");
            foreach (var item in colliderOff)
            {
                item.GetComponent<BoxCollider2D>().enabled = false;
            }
            // These two objects use other collider types and may be gone, so each is looked up by
            // name and skipped when missing.
            if (GameObject.Find("generator"))
                GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
            if (GameObject.Find("generator_broken_hose"))
                GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;


            StartCoroutine(task());
        }
    }


    IEnumerator task()
    {
        yield return new WaitForSeconds(1);
        bg.SetActive(false);
        Destroy(GameObject.Find("circuit_breaker_zoom"));
        Destroy(GameObject.Find("circuit_breaker"));

        // Slots are tried in order 1 to 5 and only the first with no sprite gets the item; if all
        // five are full nothing is added, though the scene objects are already destroyed. The
        // not_selected tag is what the generator scripts count.
        if (slot1.sprite == null)
        {
            slot1.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, alpha);
            slot1.sprite = Resources.Load<Sprite>("inventory_circuit_breaker");
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, alpha);
            slot2.sprite = Resources.Load<Sprite>("inventory_circuit_breaker");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, alpha);
            slot3.sprite = Resources.Load<Sprite>("inventory_circuit_breaker");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_circuit_breaker");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_circuit_breaker");
            slot5.tag = "not_selected";
        }

        colliderOn = GameObject.FindGameObjectsWithTag("collider");
        foreach (var item in colliderOn)
        {
            item.GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameObject.Find("generator"))
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
        if (GameObject.Find("generator_broken_hose"))
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
    }
}
