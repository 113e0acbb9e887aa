/*
 * Handles clicks on the combine control by reading which inventory slots are selected from
 * GameObject tags and how many objects are tagged not_selected. A branch runs when both the count
 * and its required tags match. Each branch empties the ingredient slots, then, directly or in a
 * coroutine, shows a zoom background, a zoom image and a line from languageChange.TextFile. After
 * a delay it hides the zoom and writes the result sprite into the first of slot1 to slot5 whose
 * sprite is null. Most branches wrap this in collidersManager.disableCol and enableCol; the stool
 * branch toggles colroom1 colliders itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class stoolPuzzle : MonoBehaviour
{
    //colliders disable/enable
    GameObject[] colliderOff, colliderOn;
    //----------

    // zoom
    public GameObject zoomBGRoom1, zoomBGBasement, zoomBGStorage, zoomBGCloset, zoomBGComp, zoomBGCommon, zoomObject;
    /// <summary>
    /// Message label; its text always comes from a zero-based line index into
    /// languageChange.TextFile.
    /// </summary>
    public Text newText;
    private string newString;
    /// <summary>
    /// Inventory slots. A slot counts as empty when its sprite is null, and results fill them in
    /// order from slot1 to slot5.
    /// </summary>
    public Image slot1, slot2, slot3, slot4, slot5;
    public GameObject textBG;
    public AudioSource clickCombineOk,clickCombineNo,zoomAudio;

    //----------

    // Stool fixed puzzle at nails room
    private int count;
    /// <summary>
    /// Alpha for the result sprite's colour; emptied slots get alpha 0 instead.
    /// </summary>
    float alpha = 255;
    public SpriteRenderer puzzleSprite;
    GameObject nailsObject;
    GameObject hammerObject;
    GameObject stoolObject;
    Image hammerImage;
    Image nailsImage;
    Image stoolImage;
    //-----------
    
    //pipe and tape
    GameObject pipes;
    Image pipesImage;
    GameObject tape;
    Image tapeImage;

    //knife and hose
    public GameObject poleZoom;
    public GameObject hoseZoom;
    Image hoseImage;
    Image knifeImage;

    //Magnet and String
    GameObject _magnet, _string;
    Image magnetImage;
    Image stringImage;
    public GameObject zoomMagnetString;

    //wirecutter
    public GameObject wirecutterZoom;
    GameObject wc01, wc02, screws;
    Image wc01Image, wc02Image, screwsImage;

    void OnMouseDown()
    {

        // Recount before any branch, because earlier clicks change slot tags.
        counting();
        // nails+hammer+stool combine = stool_fixed
        if (count == 2 && GameObject.FindWithTag("hammer_selected") && GameObject.FindWithTag("nails_selected") && GameObject.FindWithTag("stool_selected"))
        {
            // Removes the scene object named hsnCheck before the stool coroutine starts.
            Destroy(GameObject.Find("hsnCheck"));
            clickCombineOk.Play();
            StartCoroutine(HNSpuzzle());
        }

        // pipe + tape combine = pole
        else if (count == 3 && GameObject.FindWithTag("pipes_selected") && GameObject.FindWithTag("tape_selected"))
        {
            // Colliders stay off until pipesTask finishes and calls enableCol.
            collidersManager.disableCol();
            clickCombineOk.Play();
            StartCoroutine(pipesTask());
        }

        //hose + knife combine = hose_fixed
        else if (count == 3 && GameObject.FindWithTag("inventory_hose_selected") && GameObject.FindWithTag("inventory_utility_knife_selected"))
        {
            collidersManager.disableCol();
            Destroy(GameObject.Find("hoseCutter"));
            clickCombineOk.Play();
            StartCoroutine(hoseKnifeCombine());
        }

        // magnet + string = magnet_and_string
        else if (count == 3 && GameObject.FindWithTag("string_selected") && GameObject.FindWithTag("magnet_selected"))
        {
            Debug.Log("found sting and magnet");
            clickCombineOk.Play();
            // Unlike the other branches, this one empties both slots right here before its
            // coroutine starts.
            _magnet = GameObject.FindWithTag("magnet_selected");
            magnetImage = _magnet.GetComponent<Image>();
            _magnet.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            magnetImage.sprite = null;
            magnetImage.tag = "not_selected";
            _string = GameObject.FindWithTag("string_selected");
            stringImage = _string.GetComponent<Image>();
            _string.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            stringImage.sprite = null;
            stringImage.tag = "not_selected";

            // Only one zoom background opens; the order decides which when several room objects
            // exist: basement first, then Room1, then storage. If none is found, none opens.
            if (GameObject.Find("BasementItems"))
            {
                zoomBGBasement.SetActive(true);
            }
            else if (GameObject.Find("Room1Items"))
            {
                zoomBGRoom1.SetActive(true);
            }
            else if (GameObject.Find("StorageRoom"))
            {
                zoomBGStorage.SetActive(true);
            }

            // The text file is split on newlines each time, and index 67 picks the message shown
            // with the magnet zoom.
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[67];
            newText.gameObject.SetActive(true);
            textBG.SetActive(true);
            zoomMagnetString.SetActive(true);
            // magnetString calls enableCol once it has placed the result.
            collidersManager.disableCol();
            Destroy(GameObject.Find("magnetStringCombine"));
            StartCoroutine(magnetString());
        }

        // wc01 + wc02 + screws = wirecutter
        else if (count == 2 && GameObject.FindWithTag("screws_selected") && GameObject.FindWithTag("wc02_selected") && GameObject.FindWithTag("wc01_selected"))
        {
            clickCombineOk.Play();
            zoomAudio.Play();
            wc01 = GameObject.FindWithTag("wc01_selected");
            wc01Image = wc01.GetComponent<Image>();
            wc01.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            wc01Image.sprite = null;
            wc01Image.tag = "not_selected";
            wc02 = GameObject.FindWithTag("wc02_selected");
            wc02Image = wc02.GetComponent<Image>();
            wc02.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            wc02Image.sprite = null;
            wc02Image.tag = "not_selected";
            screws = GameObject.FindWithTag("screws_selected");
            screwsImage = screws.GetComponent<Image>();
            screws.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            screwsImage.sprite = null;
            screwsImage.tag = "not_selected";
            zoomBGCloset.SetActive(true);
            wirecutterZoom.SetActive(true);
            StartCoroutine(wirecutter());
        }

        // else
        else
        {
            // Any click that matches no recipe plays the failure sound and shows the message at
            // line index 55.
            clickCombineNo.Play();
            textBG.SetActive(true);
            newText.gameObject.SetActive(true);
            string[] linesInFile = languageChange.TextFile.text.Split('\n');
            newText.text = linesInFile[55];
        }
    }

    void counting()
    {

       

        // If no active object carries the tag, count is forced to 0.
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

    /// <summary>
    /// Places the wirecutter result after 1 second. It expects an active object tagged "zoom bg"
    /// and one named wirecutter_zoom, because both are looked up by Find and then deactivated.
    /// </summary>
    IEnumerator wirecutter()
    {
        yield return new WaitForSeconds(1f);
        GameObject.FindWithTag("zoom bg").SetActive(false);
        GameObject.Find("wirecutter_zoom").SetActive(false);
        // If all five slots already hold sprites, no slot receives the item.
        if (slot1.sprite == null)
        {

            slot1.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot1.sprite = Resources.Load<Sprite>("inv_wc");
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot2.sprite = Resources.Load<Sprite>("inv_wc");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot3.sprite = Resources.Load<Sprite>("inv_wc");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot4.sprite = Resources.Load<Sprite>("inv_wc");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot5.sprite = Resources.Load<Sprite>("inv_wc");
            slot5.tag = "not_selected";
        }
    }

    /// <summary>
    /// Plays the zoom sound, waits 1 second, hides the object tagged "zoom bg", removes the zoom
    /// image, places the combined item and then turns colliders back on.
    /// </summary>
    IEnumerator magnetString()
    {
        zoomAudio.Play();
        yield return new WaitForSeconds(1f);
       
        GameObject.FindWithTag("zoom bg").SetActive(false);
        Destroy(GameObject.Find("string_and_magnet_zoom"));
        // Because the branch freed two slots before this runs, at least one slot normally has a
        // null sprite.
        if (slot1.sprite == null)
        {
            slot1.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot1.sprite = Resources.Load<Sprite>("inventory_string_and_magnet");
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot2.sprite = Resources.Load<Sprite>("inventory_string_and_magnet");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot3.sprite = Resources.Load<Sprite>("inventory_string_and_magnet");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_string_and_magnet");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_string_and_magnet");
            slot5.tag = "not_selected";
        }
        collidersManager.enableCol();
    }

    /// <summary>
    /// Pipe and tape recipe: empties both slots, shows the pole zoom and message 51 for 1 second,
    /// then adds the pole sprite.
    /// </summary>
    IEnumerator pipesTask()
    {
        // pipe and tape combine
        pipes = GameObject.FindWithTag("pipes_selected");
        pipesImage = pipes.GetComponent<Image>();
        pipes.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        pipesImage.sprite = null;
        pipesImage.tag = "not_selected";
        tape = GameObject.FindWithTag("tape_selected");
        tapeImage = tape.GetComponent<Image>();
        tape.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        tapeImage.sprite = null;
        tapeImage.tag = "not_selected";
        zoomAudio.Play();
        textBG.SetActive(true);
        newText.gameObject.SetActive(true);
        string[] linesInFile = languageChange.TextFile.text.Split('\n');
        newText.text = linesInFile[51];
        poleZoom.SetActive(true);
        // Only the basement or Room1 background is considered. After the wait the same test runs
        // again to decide which one to hide.
        if (GameObject.Find("BasementItems"))
        {
            zoomBGBasement.SetActive(true);
        }
        else if (GameObject.Find("Room1Items"))
        {
            zoomBGRoom1.SetActive(true);
        }
        yield return new WaitForSeconds(1f);
        if (GameObject.Find("BasementItems"))
        {
            zoomBGBasement.SetActive(false);
        }
        else if (GameObject.Find("Room1Items"))
        {
            zoomBGRoom1.SetActive(false);
        }

        // The zoom image is destroyed rather than just hidden, so it is gone for good.
        Destroy(GameObject.Find("pole_zoom"));
      
        if (slot1.sprite == null)
        {
            slot1.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot1.sprite = Resources.Load<Sprite>("inventory_pole");
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot2.sprite = Resources.Load<Sprite>("inventory_pole");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot3.sprite = Resources.Load<Sprite>("inventory_pole");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_pole");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_pole");
            slot5.tag = "not_selected";

        }
        // The scene object pipesTape is removed after the pole is placed, and only then are
        // colliders re-enabled.
        Destroy(GameObject.Find("pipesTape"));
        collidersManager.enableCol();
    }

    /// <summary>
    /// Restores the idle combine icon after 4 seconds.
    /// </summary>
    IEnumerator wait4()
    {
        yield return new WaitForSeconds(4f);
        puzzleSprite.sprite = Resources.Load<Sprite>("ui_combine_icon");
    }


    /// <summary>
    /// Shows the active combine icon, and wait4 swaps it back 4 seconds later.
    /// </summary>
    void puzzleImageChange()
    {

        puzzleSprite.sprite = Resources.Load<Sprite>("ui_combine_on");
        StartCoroutine(wait4());

    }

    /// <summary>
    /// Hose and knife recipe: empties both slots, waits 0.2 seconds, shows the hose zoom and
    /// message 54 for 1 second, then adds the trimmed hose.
    /// </summary>
    IEnumerator hoseKnifeCombine()
    {
        //remove objects from inventory
        GameObject hose = GameObject.FindWithTag("inventory_hose_selected");
        hoseImage = hose.GetComponent<Image>();
        hose.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        hoseImage.sprite = null;
        hoseImage.tag = "not_selected";
        GameObject knife = GameObject.FindWithTag("inventory_utility_knife_selected");
        knifeImage = knife.GetComponent<Image>();
        knife.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        knifeImage.sprite = null;
        knifeImage.tag = "not_selected";

        // The slots are emptied before the short wait, so they look cleared before the zoom
        // appears.
        yield return new WaitForSeconds(0.2f);

        zoomAudio.Play();
        newText.gameObject.SetActive(true);
        textBG.SetActive(true);

        string[] linesInFile = languageChange.TextFile.text.Split('\n');
        newText.text = linesInFile[54];
        hoseZoom.SetActive(true);

        // Same basement-first choice as pipesTask, tested again after the wait to hide the
        // matching background.
        if (GameObject.Find("BasementItems"))
        {
            zoomBGBasement.SetActive(true);
        }
        else if (GameObject.Find("Room1Items"))
        {
            zoomBGRoom1.SetActive(true);
        }
        yield return new WaitForSeconds(1f);
        if (GameObject.Find("BasementItems"))
        {
            zoomBGBasement.SetActive(false);
        }
        else if (GameObject.Find("Room1Items"))
        {
            zoomBGRoom1.SetActive(false);
        }
        Destroy(GameObject.Find("hose_fixed_puzzle_zoom"));

        

        if (slot1.sprite == null)
        {
            slot1.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot1.sprite = Resources.Load<Sprite>("inventory_hose_trimmed");
            slot1.tag = "not_selected";
        }
        else if (slot2.sprite == null)
        {
            slot2.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot2.sprite = Resources.Load<Sprite>("inventory_hose_trimmed");
            slot2.tag = "not_selected";
        }
        else if (slot3.sprite == null)
        {
            slot3.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot3.sprite = Resources.Load<Sprite>("inventory_hose_trimmed");
            slot3.tag = "not_selected";
        }
        else if (slot4.sprite == null)
        {
            slot4.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot4.sprite = Resources.Load<Sprite>("inventory_hose_trimmed");
            slot4.tag = "not_selected";
        }
        else if (slot5.sprite == null)
        {
            slot5.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            slot5.sprite = Resources.Load<Sprite>("inventory_hose_trimmed");
            slot5.tag = "not_selected";
        }
        collidersManager.enableCol();
    }


    /// <summary>
    /// Hammer, nails and stool recipe: empties the three slots, shows the Room1 zoom with message
    /// 26, disables colroom1 colliders, then after 1 second places the fixed stool.
    /// </summary>
    IEnumerator HNSpuzzle()
    {
        
        hammerObject = GameObject.FindGameObjectWithTag("hammer_selected");
        hammerImage = hammerObject.GetComponent<Image>();
        hammerObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        hammerImage.sprite = null;
        hammerImage.tag = "not_selected";

        nailsObject = GameObject.FindGameObjectWithTag("nails_selected");
        nailsImage = nailsObject.GetComponent<Image>();
        nailsObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        nailsImage.sprite = null;
        nailsImage.tag = "not_selected";

        stoolObject = GameObject.FindGameObjectWithTag("stool_selected");
        stoolImage = stoolObject.GetComponent<Image>();
        stoolObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        stoolImage.sprite = null;
        stoolImage.tag = "not_selected";

        yield return new WaitForSeconds(0.2f);

        zoomAudio.Play();
        zoomBGRoom1.SetActive(true);
        zoomObject.SetActive(true);

        textBG.gameObject.SetActive(true);
        newText.gameObject.SetActive(true);
        string[] linesInFile = languageChange.TextFile.text.Split('\n');
        newText.text = linesInFile[26];
        // Only objects tagged colroom1 are switched off here; each one must have a BoxCollider2D,
        // or GetComponent returns null and the assignment throws.
        colliderOff = GameObject.FindGameObjectsWithTag("colroom1");
        foreach (GameObject object1 in colliderOff)
        {

            object1.GetComponent<BoxCollider2D>().enabled = false;
        }
        yield return new WaitForSeconds(1f);

        // Only the background is hidden here; zoomObject stays as it was.
        zoomBGRoom1.SetActive(false);

        // The result is placed and the colliders re-enabled only if this object is still active
        // and stool_zoomm exists. Otherwise the ingredients stay consumed and the colroom1
        // colliders stay disabled.
        if (gameObject.activeSelf && GameObject.Find("stool_zoomm"))     //stools v2
        {

            Destroy(GameObject.Find("stool_zoomm"));
            if (slot1.sprite == null)
            {
                slot1.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot1.sprite = Resources.Load<Sprite>("inventory_stool_fixed");
                slot1.tag = "not_selected";

            }
            else if (slot2.sprite == null)
            {
                

                slot2.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot2.sprite = Resources.Load<Sprite>("inventory_stool_fixed");
                slot2.tag = "not_selected";


            }
            else if (slot3.sprite == null)
            {
                slot3.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot3.sprite = Resources.Load<Sprite>("inventory_stool_fixed");
                slot3.tag = "not_selected";
            }
            else if (slot4.sprite == null)
            {
                slot4.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot4.sprite = Resources.Load<Sprite>("inventory_stool_fixed");
                slot4.tag = "not_selected";
            }
            else if (slot5.sprite == null)
            {
                slot5.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
                slot5.sprite = Resources.Load<Sprite>("inventory_stool_fixed");
                slot5.tag = "not_selected";

            }
            // The list is fetched again instead of reusing colliderOff, and FindGameObjectsWithTag
            // finds only active objects.
            colliderOn = GameObject.FindGameObjectsWithTag("colroom1");
            foreach (GameObject bg in colliderOn)
            {

                bg.GetComponent<BoxCollider2D>().enabled = true;
            }

        }
    }
    /// <summary>
    /// Disables the BoxCollider2D on every active object tagged colliderStorage, reusing the
    /// colliderOff field.
    /// </summary>
    void disableCollider()
    {
        colliderOff = GameObject.FindGameObjectsWithTag("colliderStorage");
        foreach (GameObject object1 in colliderOff)
        {

            object1.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

}
