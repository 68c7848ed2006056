/*
 * When a Player-tagged collider enters, calls Count01 on the shared GameNumber, deactivates its
 * own object and sets liveNumber to 1.
 */
using UnityEngine;

public class GameCount : MonoBehaviour {

	public GameObject blueLight;
	
	public GameNumber count01;

	public int liveNumber;

	// Use this for initialization
	void Start () {
		blueLight = gameObject;
		
	}
	
	void OnTriggerEnter (Collider a) {
		
		if(a.gameObject.tag=="Player")
		{
			count01.Count01();
			gameObject.SetActive(false);
						liveNumber=1;
		}
		
	}
}
