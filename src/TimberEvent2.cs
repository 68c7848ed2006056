/*
 * Runs a single event on this trigger. Entering shows timberPlane while timberNumber is 0. J in
 * Update, or a call to UITimberEvent, then plays fallDown, lights lightBluePrefab, hides the plane
 * and raises timberNumber. After that the J path no longer matches, and this script never shows
 * again the plane that UITimberEvent checks.
 */
using UnityEngine;

public class TimberEvent2 : MonoBehaviour {
	public GameObject lightBluePrefab;
	public GameObject timberPlane;
	public Animation fallDown;
	public int timberNumber;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e) {
		
		
		if(e.gameObject.tag == Tags.player) playerIn = true;
		if(e.gameObject.tag == Tags.player && timberNumber ==0)
		{
			timberPlane.SetActive (true);
		}
		
	}
	
	void OnTriggerExit(Collider a){
		
		if (a.gameObject.tag == Tags.player) {
			playerIn = false;
			timberPlane.SetActive (false);
		}
		
	}
	void Update() {
		if (playerIn) {
			if (Input.GetKeyDown (KeyCode.J) && timberNumber == 0) {
				fallDown.Play ();
				lightBluePrefab.SetActive (true);
				timberPlane.SetActive (false);
				timberNumber ++;
		}
	}
	}
	public void UITimberEvent(){
		if (timberPlane.active ) {
			fallDown.Play ();
			lightBluePrefab.SetActive (true);
			timberPlane.SetActive (false);
			timberNumber ++;

		}

	}
}
