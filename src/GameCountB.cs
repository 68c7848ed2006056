/*
 * When a Player-tagged collider enters, calls CountBBB on the shared GameNumber, deactivates its
 * own object and sets liveNumber to 1.
 */
using UnityEngine;

public class GameCountB : MonoBehaviour {

		public GameObject medicB;
	
		public GameNumber countB;

	public int liveNumber;
		
		// Use this for initialization
		void Start () {
				medicB = gameObject;
		
		}
		
		void OnTriggerEnter (Collider a) {
		
				if (a.gameObject.tag == "Player") {
						countB.CountBBB ();
						gameObject.SetActive (false);
			liveNumber=1;
				}
		
		}
}
