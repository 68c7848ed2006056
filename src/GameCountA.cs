/*
 * When a Player-tagged collider enters, calls CountAAA on the shared GameNumber, deactivates its
 * own object and sets liveNumber to 1.
 */
using UnityEngine;

public class GameCountA : MonoBehaviour {

		public GameObject medicA;
	
		public GameNumber countA;

	public int liveNumber;
		
		// Use this for initialization
		void Start () {
				medicA = gameObject;
		
		}
		
		void OnTriggerEnter (Collider a) {
		
				if (a.gameObject.tag == "Player") {
						countA.CountAAA ();
						gameObject.SetActive (false);
			liveNumber=1;
				}
		
		}
}
