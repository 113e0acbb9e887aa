using UnityEngine;

/// <summary>
/// Holds two flags only; nothing in this class reads or sets them.
/// </summary>
public class combineController : MonoBehaviour
{
    public bool wrenchActive = false;
    public bool pipeClicked = false;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
