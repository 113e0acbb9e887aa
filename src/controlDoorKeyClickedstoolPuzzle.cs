/*
 * When clicked while an active object carries the "stool_fixed_selected" tag, shows a fixed
 * sentence rather than a line from the language file. Otherwise the click does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlDoorKeyClickedstoolPuzzle : MonoBehaviour
{
    public Text newText;
    public GameObject textBG;

    private string newString = "You reached an object using the stool.";

    void OnMouseDown()
    {
        if (GameObject.FindWithTag("stool_fixed_selected"))
        {
            textBG.gameObject.SetActive(true);
            newText.gameObject.SetActive(true);
            newText.text = newString;
        }
    }
}
