/*
 * When a Player-tagged collider enters, calls CountCCC on the shared GameNumber, deactivates its
 * own object and sets liveNumber to 1.
 */
using UnityEngine;

public class GameCountC : MonoBehaviour {

		public GameObject medicC;
	
		public GameNumber countC;

	public int liveNumber;
		
		// Use this for initialization
		void Start () {
				medicC = gameObject;
		
		}
		
		void OnTriggerEnter (Collider a) {
		
				if (a.gameObject.tag == "Player") {
						countC.CountCCC ();
						gameObject.SetActive (false);
			liveNumber=1;
				}
		
		}
}
