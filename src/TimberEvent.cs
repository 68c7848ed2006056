using UnityEngine;

/// <summary>
/// Tree-felling event. The timing lives in gameCount, so it is shared with any other holder of that
/// GameNumber.
/// </summary>
public class TimberEvent : MonoBehaviour {

	public GameObject timberPlane;
	public GameNumber gameCount;
	public GameObject timberParticle;
	public GameObject Player;
	public GameObject ParkColliderPolice;
	public Animation fallDown;
	public Animation playerFall;
	public GameObject black;
	public int showPlane;
	public GameObject blueLight;
	public GameObject bag;
	public GameObject map;

	// Set while the player stands in the trigger; the keys are read once a frame in LateUpdate.
	bool playerIn;

	//获得事件关键字 
	void OnTriggerEnter(Collider e) {
		
		
		if(e.gameObject.tag == Tags.player) playerIn = true;
		// showPlane blocks the prompt from reappearing once the event has been triggered here.
		if(e.gameObject.tag == Tags.player && showPlane == 0)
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
	void LateUpdate() {
		if (playerIn) {
			if (Input.GetKeyDown (KeyCode.J) && gameCount.timberNumber == 0 && showPlane == 0) {
				timberParticle.SetActive (true);
				showPlane ++;
				timberPlane.SetActive (false);
				// The player is slowed and the bag and map are hidden for the length of the
				// sequence.
				Player.gameObject.GetComponent<PlayerMove> ().speed = 2;
				fallDown.Play ();
				ParkColliderPolice.SetActive (false);
				gameCount.timberNumber = 1;
				bag.SetActive (false);
				map.SetActive (false);
			}
		}
		if (playerIn) {
			// The second trigger needs timberNumber 2, which Update sets once 21 s have passed,
			// and still needs showPlane at 0. After the first trigger on this object, showPlane is
			// 1, so this branch only fires on an instance that never ran the first.
			if (Input.GetKeyDown (KeyCode.J) && gameCount.timberNumber == 2 && showPlane ==0) {
				fallDown.Play ();
				blueLight.SetActive (true);
				showPlane ++;
			}
		}
	}

	public void UITimberEvent(){
		if (timberPlane.active && gameCount.timberNumber == 0 && showPlane == 0) {
			timberParticle.SetActive (true);
			showPlane ++;
			timberPlane.SetActive (false);
			Player.gameObject.GetComponent<PlayerMove> ().speed = 2;
			fallDown.Play ();
			ParkColliderPolice.SetActive (false);
			gameCount.timberNumber = 1;
			bag.SetActive (false);
			map.SetActive (false);
		}
		if (timberPlane.active && gameCount.timberNumber == 2 && showPlane ==0) {
			fallDown.Play ();
			blueLight.SetActive (true);
			showPlane ++;
		}

	}

	// Update is called once per frame
	void Update () {
		// The timer only runs while timberNumber is 1, on the tree whose trigger started it
		// (showPlane 1), so trees that share gameCount count it once. Once it reaches 21, it
		// stops at roughly that value, which leaves every window below closed.
		if (gameCount.timberNumber == 1 && showPlane == 1) {
			gameCount.timberTimeCount += Time.deltaTime;
			if (gameCount.timberTimeCount >= 21) {
				gameCount.timberNumber = 2;
			}
		}
		// Each window is about 1 s wide, so its body runs on every frame inside it rather than
		// once.
		if (gameCount.timberTimeCount >= 2.5 && gameCount.timberTimeCount <= 3.5) {
			black.SetActive (true);
		}
		if (gameCount.timberTimeCount >= 7 && gameCount.timberTimeCount <= 8) {
			Player.gameObject.GetComponent<PlayerMove> ().enabled = false;
		}
		// In the 7–7.5 s window the collider height is set and the fall animation restarts every
		// frame.
		if (gameCount.timberTimeCount >= 7 && gameCount.timberTimeCount <= 7.5) {
			Player.gameObject.GetComponent<CharacterController> ().height = 2.7f;
			playerFall.Play ();
		}
		if (gameCount.timberTimeCount >= 20 && gameCount.timberTimeCount <= 21) {
			timberParticle.SetActive (false);
		}
	}
}
