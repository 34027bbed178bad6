/*
 * Plays the crash sound when a Player-tagged collider enters this trigger, and the book sound for
 * a Book-tagged one.
 */
using UnityEngine;

public class booksObjects : MonoBehaviour {

    public AudioSource crash;
    public AudioSource book;

    public void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Player"))
        {
            crash.Play();
        }
        if (other.gameObject.CompareTag("Book"))
        {
            book.Play();
        }
    }
}
