/*
 * Plays the crash sound when a Floor-tagged collider enters this trigger.
 */
using UnityEngine;


public class otherObjects : MonoBehaviour {

    public AudioSource crash;

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Floor"))
        {
            crash.Play();
        }
    }
}
