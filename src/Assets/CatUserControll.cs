/*
 * Drives the player character. Update reads cross-platform input into fields, and FixedUpdate
 * applies that input to the Rigidbody. A jump is allowed only when a downward raycast finds ground
 * within 0.8 units. Each coin pickup raises count and refreshes the Score display, which reads
 * count back.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class CatUserControll : MonoBehaviour {
    
    public Score score;

    public AudioSource pickUp;
    public AudioSource catSay;
    public float catSpeed;
    public int count;
    public bool canJump;

    private float dx, dy, dJump;
    private Rigidbody rb;
    public float jumpVel;
    private Animation anim;

    void Start () {
        
        count = 0;

        anim = GetComponent<Animation>();
	    rb = GetComponent<Rigidbody>();
	}


    void Update() {
        dx = CrossPlatformInputManager.GetAxis("Horizontal");
        dy = CrossPlatformInputManager.GetAxis("Vertical");
        dJump = 0f;

        if (CrossPlatformInputManager.GetButton("Jump")) {
            dJump = 1f;
        }
        
	}

    void FixedUpdate() {

		canJump = false;
		RaycastHit hit = new RaycastHit();
		// The ray points along the body's own down axis. A hit closer than 0.8 marks it grounded,
		// and that flag gates both jumping and the run/stay switch.
		if (Physics.Raycast(transform.position, -transform.up, out hit))
		{
			if(hit.distance < 0.8f)
			{
				canJump = true;
			}
		}
 
		if (dJump > 0 && canJump) {
			Jump();
            anim.Play("jump");
            catSay.Play();
		}

        Vector3 fwd = rb.transform.forward;
        // Vertical input moves along the facing direction while the current vertical velocity is
        // kept, so gravity and jumps survive. For example, catSpeed 5, dy 1 and facing +z give (0,
        // vy, 5).
        rb.velocity = new Vector3(catSpeed*fwd.x*dy, rb.velocity.y, catSpeed *fwd.z* dy);
        // Horizontal input turns the body at up to 200 degrees per second instead of strafing.
        rb.transform.Rotate(0f,dx*200*Time.deltaTime, 0f);

        if (canJump)
        {
            // Locomotion clips change only when grounded and not rising faster than 0.1.
            if (rb.velocity.y <= 0.1f)
            {
                if (Mathf.Abs(dx) > 0.05f || Mathf.Abs(dy) > 0.05f)
                {
                    if(!anim.IsPlaying("run"))
                        anim.Play("run");
                }
                else
                {
                    // Switches to stay only from run, so other clips such as jump keep playing.
                    if(anim.IsPlaying("run"))
                        anim.Play("stay");
                }
            }
        }
        

        
    }

    void Jump() { 
        rb.velocity = new Vector3 (rb.velocity.x, jumpVel, rb.velocity.z);
    }
      
    

    public void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Coins"))
        {
            pickUp.Play();
            // Deactivating the coin removes it from the scene so it cannot be collected again.
            other.gameObject.SetActive(false);
            count += 1;
            score.SetCountText();
        }
    }
}
