/*
 * Shows the drawer's zoom view on click: it shows the backdrop, the zoomed drawer and the knife
 * and tape objects if they still exist, then switches off the scene's click colliders.
 */
using UnityEngine;

public class drawerOpenClicked : MonoBehaviour
{
    public GameObject bg;
    public GameObject drawerZoom;
    public GameObject drawerKnife;
    public GameObject drawerTape;
    public AudioSource tapSound;
    private int beenClick;
    private GameObject[] colliderOff;

    private void OnMouseDown()
    {
        
        if (beenClick == 0 && !GameObject.FindWithTag("zoom bg"))
        {
            tapSound.Play();
            beenClick = 1;
            bg.SetActive(true);
            drawerZoom.SetActive(true);
            // Equals(null) treats an object the engine has already destroyed as null, so a knife
            // or tape already taken is not reactivated.
            if (!drawerKnife.Equals(null))
            {
                drawerKnife.SetActive(true);
            }
            if (!drawerTape.Equals(null))
            {
                drawerTape.SetActive(true);
            }

            // Cleared in the same call, so later clicks are held back only by the zoom bg tag
            // check.
            beenClick = 0;



            colliderOff = GameObject.FindGameObjectsWithTag("collider");
            foreach (var item in colliderOff)
            {
                item.GetComponent<BoxCollider2D>().enabled = false;
            }
            // These name lookups are not checked, so both objects must exist or the call throws.
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;
        }

    }
}
