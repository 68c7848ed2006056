/*
 * Slides the object toward negative x at speed units per second while L is held.
 */
using UnityEngine;

public class MoveTest : MonoBehaviour {
	public float speed =15;
	void Update(){
		if(Input.GetKey(KeyCode.L)){
			Debug.Log("LLL");
			float x=transform.position.x - speed*Time.deltaTime;
			transform.position = new Vector3(x,transform.position.y,transform.position.z);
		}
	}
}
