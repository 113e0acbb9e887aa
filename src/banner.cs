/*
 * Requests the bottom banner from adManager when this object's collider is clicked.
 */
using UnityEngine;


public class banner : MonoBehaviour
{
    public void OnMouseDown()
    {
        adManager.ShowBanner();
    }
}
