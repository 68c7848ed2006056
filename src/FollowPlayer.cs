/*
 * Follows the Player-tagged object, found once in Start. Each frame it lerps toward a point a
 * above and b behind along world z, and slerps to face the player, closing speed × deltaTime of
 * the gap (2 × 0.016 ≈ 3%).
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {

	private Transform player;
	
	public float a = 6f;
	public float b = 6f;
	
	public float speed = 2f;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 targetPosition = player.position + new Vector3 (0f, a, -b);  
		transform.position = Vector3.Lerp (transform.position, targetPosition, speed * Time.deltaTime);  
		
		Quaternion targetRotation = Quaternion.LookRotation(player.position-transform.position);  
		transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, speed * Time.deltaTime);  

	}
}
