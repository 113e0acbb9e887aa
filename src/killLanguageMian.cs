/*
 * Polls every frame for an active object named LanguageMain and, once it finds one, destroys both
 * that object and itself.
 */
using UnityEngine;

public class killLanguageMian : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if(GameObject.Find("LanguageMain"))
        {
            Destroy(GameObject.Find("LanguageMain"));
            Destroy(this.gameObject);
        }
    }
}
