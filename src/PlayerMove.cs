using UnityEngine;

/// <summary>
/// Moves the player by the on-screen joystick's h and v through its CharacterController; disabled,
/// it does not move.
/// </summary>
public class PlayerMove : MonoBehaviour {

	public float speed = 15f;

	void Update () {
		GetComponent<CharacterController> ().Move (new Vector3 (JoyStick.h, 0, JoyStick.v) * speed * Time.deltaTime);
	}
}
