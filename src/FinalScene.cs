/*
 * Saves startCount 2, which steers GameLoading to scene 8, then loads scene 3.
 */
using UnityEngine;

public class FinalScene : MonoBehaviour {
	
	private int startCount=2;

	public void LoadMainAgain(){
		PlayerPrefs.SetInt ("startCount", startCount);
		Application.LoadLevel (3);

	}	

}
