/*
 * Requests an interstitial ad from adManager when this object's collider is clicked.
 */
using UnityEngine;



public class interstitial : MonoBehaviour
{
    public void OnMouseDown()
    {
        adManager.ShowIntersitial();
    }
}
