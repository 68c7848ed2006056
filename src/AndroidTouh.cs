using UnityEngine;

/// <summary>
/// On the camera: while enabled, a one-finger drag pans the camera across the ground (x, z).
/// </summary>
public class AndroidTouh : MonoBehaviour {

	public float speed = 0.1f;

	void Update () {
		if (Input.touchCount == 1 && Input.GetTouch (0).phase == TouchPhase.Moved) {
			Vector2 delta = Input.GetTouch (0).deltaPosition;
			transform.position = transform.position - new Vector3 (delta.x, 0, delta.y) * speed;
		}
	}
}
