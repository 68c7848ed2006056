/*
 * When a Player-tagged collider enters, calls CountDDD on the shared GameNumber, deactivates its
 * own object and sets liveNumber to 1.
 */
using UnityEngine;

public class GameCountD : MonoBehaviour {

		public GameObject medicD;
	
		public GameNumber countD;

	public int liveNumber;
		
		// Use this for initialization
		void Start () {
				medicD = gameObject;
		
		}
		
		void OnTriggerEnter (Collider a) {
		
				if (a.gameObject.tag == "Player") {
						countD.CountDDD ();
						gameObject.SetActive (false);
			liveNumber=1;
				}
		
		}
}
