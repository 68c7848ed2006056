/*
 * When a Player-tagged collider enters, calls CountFFF on the shared GameNumber, deactivates its
 * own object and sets liveNumber to 1.
 */
using UnityEngine;

public class GameCountF : MonoBehaviour {

		public GameObject medicF;
	
		public GameNumber countF;
		
		public int liveNumber;
		// Use this for initialization
		void Start () {
				medicF = gameObject;
		
		}
		
		void OnTriggerEnter (Collider a) {
		
				if (a.gameObject.tag == "Player") {
						countF.CountFFF ();
						gameObject.SetActive (false);
			liveNumber=1;
				}
		
		}
}
