using UnityEngine;

public class MouseLook : MonoBehaviour
{
	public float mouseSensitivity = 100f;
	public Transform playerBody;
	
	private float xRotation;

	// Start is called before the first frame update
	void Start()
	{
		Cursor.lockState = CursorLockMode.Locked;
	}

	// Update is called once per frame
	void Update()
	{
		float  mouseX =	Input.GetAxis("Mouse X") * mouseSensitivity * Time.deltaTime; //Time.deltaTime we need else we go crazy fast.
        float mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity * Time.deltaTime;

		// Subtracting makes moving the mouse up pitch the camera up. The clamp stops the view
		// flipping past straight up or down.
		xRotation-= mouseY;
		//Lets limit or mouse look on both up and down:
		xRotation = Mathf.Clamp(xRotation, -90f, 90f);

		//We take our transforms rotation and say that its gonna look up or down (We are manipulating the camera)
        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);
        // Yaw turns the whole body so movement follows it. Pitch stays on the camera only.
        playerBody.Rotate(Vector3.up * mouseX);
	}
}
