/*
 * Requests a rewarded video from adManager when this object's collider is clicked.
 */
using UnityEngine;

public class rewarded : MonoBehaviour
{
    public void OnMouseDown()
    {
        adManager.ShowRewarded();
    }
}
