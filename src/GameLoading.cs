/*
 * Shows a loading screen. After a half-second delay it loads scene 8 if the saved startCount is 2,
 * otherwise scene 4, with activation held. Update animates the bar and reveals four labels. Once
 * the start button appears, StartGame lets the loaded scene activate.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameLoading : MonoBehaviour {

	
	public UISlider processBar;
	
	private AsyncOperation async;
	
	private uint nowprocess;
	
	public GameObject startButton;

		public GameObject Label01;
		public GameObject Label02;
		public GameObject Label03;
		public GameObject Label04;

		private float loadTimeCount;
	
		public float time;

		public int startCount;



	void Start () {

				startCount = PlayerPrefs.GetInt ("startCount");


		StartCoroutine (loadScene (0.5f));
		}
	
	
	IEnumerator loadScene(float t)
	{

								yield return new WaitForSeconds(t);
		if (startCount == 2) {
				
						async = Application.LoadLevelAsync (8);
				}else{
				async = Application.LoadLevelAsync (4);
				}
				
				//true,默认加载场景后立即切换,设为false时加载完场景不会切换。
				async.allowSceneActivation = false;
				yield return async;
				
		}


	void Update () {

				if (async == null) 
						return;
				uint targetProcess;


				// With activation held, progress stops at 0.9, so that value is treated as done.
				// The labels then appear one per second, starting with Label01 at once.
				if (async.progress < 0.9f) {
						targetProcess = (uint)(async.progress * 100);
				} else {
						targetProcess = 100;

						loadTimeCount+=Time.deltaTime;
			if(loadTimeCount >=0f){
			Label01.SetActive(true);
			}
			if(loadTimeCount >=1f){
			Label02.SetActive(true);
			}
			if(loadTimeCount >=2f){
			Label03.SetActive(true);
			}
			if(loadTimeCount >=3f){
			Label04.SetActive(true);
			}

				}
		// The bar climbs one percent per frame toward the target, so a full bar takes at least 100
		// frames.
		if (nowprocess < targetProcess) {
			nowprocess++;
			
		}
		
		processBar.value = (float)nowprocess / 100;
		
		if (nowprocess == 100) {
			
			startButton.SetActive (true);
			
		}
		
	}

	public void StartGame(){
				async.allowSceneActivation=true;
		}


}
