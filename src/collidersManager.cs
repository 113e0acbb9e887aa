/*
 * Switches 2D colliders on or off in bulk for whichever room is currently loaded. disableCol and
 * enableCol work out the room by looking for a marker object by name, then call that room's
 * helper. Each helper finds its objects by tag or by name and sets the enabled flag on their
 * collider. All members used are static, so they keep no state between calls, and a disable
 * followed by an enable in the same room restores the same set of colliders.
 */
using UnityEngine;
using UnityEngine.UI;

public class collidersManager : MonoBehaviour
{ private GameObject[] colliderOff;
    private GameObject[] colliderOn;
    /// <summary>
    /// The marker checks run in a fixed order and only the first match acts. For example, if both
    /// Room1Items and commonArea are active, only objects tagged colroom1 are changed. If no marker
    /// is found, nothing happens.
    /// </summary>
    public static void disableCol(){

        if (GameObject.Find ("Room1Items")) {
			collidersManager.disableColroom1 ();
		} else if (GameObject.Find ("BasementItems")) {
			collidersManager.disableColBasement();
		} else if (GameObject.Find ("StorageRoom")) {
			collidersManager.disableColStorage ();
		} else if (GameObject.Find ("commonArea")) {
			collidersManager.disableColCommonArea ();
		} else if (GameObject.Find ("compRoom") || GameObject.Find("ClosetRoom") || GameObject.Find("ExitRoom")) {
			collidersManager.disableColCommonArea();
        }
    }
    /// <summary>
    /// Uses the same check order as disableCol, so calling both while the same room is loaded
    /// affects the same colliders.
    /// </summary>
    public static void enableCol(){

        if (GameObject.Find ("Room1Items")) {
			collidersManager.enableColroom1 ();
		} else if(GameObject.Find("BasementItems")) {
			collidersManager.enableColBasement();
		} else if (GameObject.Find ("StorageRoom")) {
			collidersManager.enableColStorage ();
		} else if (GameObject.Find ("commonArea")) {
			collidersManager.enableColCommonArea ();
		} else if (GameObject.Find ("compRoom") || GameObject.Find("ClosetRoom") || GameObject.Find("ExitRoom")) {
			collidersManager.enableColCommonArea();
		}
 
    }
    /// <summary>
    /// Every object with this tag must carry a BoxCollider2D. Otherwise GetComponent gives null,
    /// setting enabled throws, and the loop stops partway. A tag with no active objects gives an
    /// empty array, so the call does nothing.
    /// </summary>
    public static void disableColroom1()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colroom1");
        foreach (GameObject gameO in gameObjects)
        {
                gameO.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    public static void enableColroom1()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colroom1");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = true;
        }
    } 
    /// <summary>
    /// The basement covers the generic "collider" tag plus two named objects. The generator uses a
    /// PolygonCollider2D, not a box.
    /// </summary>
    public static void disableColBasement()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = false;
        }
        // GameObject.Find returns null for objects that are missing or inactive, so this guard
        // skips an absent generator. The object is then looked up a second time by name.
        if (GameObject.Find("generator"))
        {
            GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
        }
        if (GameObject.Find("generator_broken_hose"))
        {
            GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    public static void enableColBasement()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("collider");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = true;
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
    /// <summary>
    /// Neither dispatcher reaches this method, so callers must invoke it directly.
    /// </summary>
    public static void disableColElevator()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderElevator");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = false;
        }
        // Unlike the basement objects, these four are found with no null check. Each must exist
        // and be active when the method runs, or the call throws.
        GameObject.Find("one").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("two").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("three").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("four").GetComponent<BoxCollider2D>().enabled = false;

    }
    public static void enableColElevator()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderElevator");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = true;
        }
        GameObject.Find("one").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("two").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("three").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("four").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Same tag-and-loop pattern as the room1 helpers; every "colliderStorage" object needs a
    /// BoxCollider2D.
    /// </summary>
    public static void disableColStorage()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderStorage");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = false;
        }

    }
    public static void enableColStorage()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderStorage");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
    public static void disableColCommonArea()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    public static void enableColCommonArea()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
    /// <summary>
    /// This pair queries the same "colliderCommonArea" tag as the common-area helpers, so its
    /// effect matches theirs exactly.
    /// </summary>
    public static void disableColcompRoom()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    public static void enableColcompRoom()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("colliderCommonArea");
        foreach (GameObject gameO in gameObjects)
        {
            gameO.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
