/*
 * Menu handlers. OnPlay saves startCount as 0 and loads scene 2. OnLoad loads scene 3 with audio
 * only when the achrievementSec key is saved; otherwise it plays a click.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStart : MonoBehaviour {


	public AudioPlay audioPlay;
	public int startCount;
	public AudioSource click;

	public void OnPlay()
	{

		startCount = 0;
		PlayerPrefs.SetInt("startCount",startCount);
		Application.LoadLevel(2);
	}


	public void OnLoad()
	{
		if (PlayerPrefs.HasKey ("achrievementSec")) {

			audioPlay.AudioPlaying();
			Application.LoadLevel(3);
			
		}
		else
		{	
			click.Play();
		}
	}
}
