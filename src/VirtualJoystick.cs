using UnityEngine;

public class VirtualJoystick : MonoBehaviour {

	public AudioSource someSound;
	Transform myTrans;
	Rigidbody2D myBody;
	bool isGround;
	bool jumpPressed;
	public float jumpVelocity = 1f;
	public float moveSpeed = 1f;

	void Start()
	{
		myBody = GetComponent<Rigidbody2D>();
		myTrans = transform;
	}

	void FixedUpdate()
	{
		//VJ: used for controling character move
		Move(Input.GetAxisRaw("Horizontal"));

		//VJ: used for control character jump
		if (jumpPressed)
		{
			jumpPressed = false;
			Jump();
		}
	}

	void Update()
	{
		//VJ: keep a jump press for the next physics step, as a frame may run none
		if (Input.GetButtonDown("Jump"))
			jumpPressed = true;
	}

	public void Move(float horizontalInput)
	{
		myBody.velocity = new Vector2(horizontalInput * moveSpeed, myBody.velocity.y);
	}

	public void Jump()
	{
		// This adds to the current velocity rather than replacing it, so the jump sums with any
		// existing vertical motion.
		myBody.velocity += jumpVelocity * Vector2.up;
		someSound.Play();
	}
}
