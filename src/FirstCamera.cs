/*
 * Mouse look. Yaw adds mouse X to the current local y angle, pitch accumulates mouse Y clamped to
 * minimumY–maximumY, and roll stays zero.
 */
using UnityEngine;

public class FirstCamera : MonoBehaviour {
	
	public float sensitivityX = 10F;
	public float sensitivityY = 10F;
	
	public float minimumY = -60F;
	public float maximumY = 60F;
	
	float rotationY = 0F;
	
	void Update ()
	{
		float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
		
		rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
		
		transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
	}
	
	void Start ()
	{

	}
}
