using UnityEngine;

public class CoinRotation : MonoBehaviour
{

	private Animation anim;
	void Start () {
		anim = GetComponent<Animation> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.Play("cruscarp_skel|swim");
		// Turns 30 degrees per second about the vertical axis, whatever the frame rate.
		transform.Rotate(new Vector3(0,30,0) * Time.deltaTime);
	}
}
