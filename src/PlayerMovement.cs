using UnityEngine;

public class PlayerMovement : MonoBehaviour
{

	public CharacterController controller;
	private Vector3 velocity;
	private bool isGrounded;
	public Transform groundcheck;
	public LayerMask groundmask;
	public float speed = 12f;
	public float gravity = -9.81f;
	public float jumpHeight = 3f;
	public float groundDistance = 0.4f;

	public int jumpNum;
    // Update is called once per frame
    void Update()
    {
		isGrounded = Physics.CheckSphere(groundcheck.position, groundDistance, groundmask) ;

		//since our ball is on the ground, we reset y so we can jump again.
		if(isGrounded && velocity.y < 0)
		{
			velocity.y = 0f;
			jumpNum = 0; //Jump set to 0 after touching the ground.
		}

		//getaxis is a unity thing, we are just setting our x and z to our horizontal and vertical axis, we set up our horozontal and vertical in our inputmanager.
		float x = Input.GetAxis("Horizontal");
		float z = Input.GetAxis("Vertical");
		Vector3 move = transform.right * x + transform.forward * z; //Input the value from the sliders. xyz (RBG) is in local space.
		//With controller.move moves also in local space, thats why its similar to just using move.
		controller.Move(move * speed * Time.deltaTime);
		//Lets do jumping with input manager

		if(Input.GetButtonDown("Jump") && jumpNum < 2) //This does not make it a double jump, so we need a jump num.
		{
			// From v = sqrt(2gh): with 3 and -9.81 this gives about 7.67 units/s upward.
			velocity.y = Mathf.Sqrt( jumpHeight * -2f * gravity);
			jumpNum += 1;
		}

		// Time.deltaTime is used twice on purpose: once for the acceleration here, once when
		// moving.
		velocity.y += gravity * Time.deltaTime;
		controller.Move(velocity * Time.deltaTime);
		
	}
}
