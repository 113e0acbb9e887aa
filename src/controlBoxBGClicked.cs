/*
 * Clicking closes the control box view by deactivating thisGameObject and controlBox. This happens
 * only while an active object named "zoom_bg_dummycontrolbox" exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlBoxBGClicked : MonoBehaviour
{
    public GameObject thisGameObject;
    public GameObject controlBox;
    
    void OnMouseDown()
    {
        if ((GameObject.Find("zoom_bg_dummycontrolbox")))
        {
            thisGameObject.SetActive(false);
            controlBox.SetActive(false);
        }
    }
}
