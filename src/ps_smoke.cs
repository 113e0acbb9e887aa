/*
 * Starts the smoke particle system on Awake and restarts it whenever it has stopped, so it plays
 * continuously.
 */
using UnityEngine;

public class ps_smoke : MonoBehaviour {
    public ParticleSystem smoke;

    public void Awake()
    {
        smoke.Play();
    }

    void Update()
    {
        // Checking isStopped each frame makes even a non-looping system replay as soon as it
        // finishes.
        if (smoke.isStopped)
        {
            smoke.Play();
        }
    }
}
