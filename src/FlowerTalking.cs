/*
 * Runs a numbered conversation while the player is inside the trigger: each J press advances
 * flowerNumber and shows or hides the flowerTalk bubble. The state-1 step activates blackSaveAll
 * when judge is active, also setting gamesave.achrievementCountA and playing audio; otherwise it
 * activates blackSaveGirl. States 10 to 13 form a repeating exchange, and UIFlowerTalk is a
 * button-driven version.
 */
using UnityEngine;

public class FlowerTalking : MonoBehaviour {
		//flowerNumber == 0：首次对话；
		//flowerNumber == 1: 监听到玩家靠近，开启对话；
		//flowerNumber == 10: 监听到玩家靠近，开启第二次对话；
		public GameObject talkPlane;
		public GameObject flowerTalk;
		public int flowerNumber=0;
		public UILabel flowerTalkLabel;

		public GameObject judge;

		public GameObject blackSaveGirl;
		public GameObject blackSaveAll;

		public GameSave gamesave;

		public AudioPlay audioPlay;
	
		// Set while the player stands in the trigger; the keys are read once a frame in Update.
		bool playerIn;

		void OnTriggerEnter (Collider e)
		{
				if (e.gameObject.tag == "Player") {
						playerIn = true;
						talkPlane.SetActive (true);
						
				}
		}
	
		void OnTriggerExit (Collider a)
	{
				if (a.gameObject.tag == "Player") {
						playerIn = false;
						talkPlane.SetActive (false);
						FlowerNoTalk ();
						
				}
		}

		void Update()
	{
				if (playerIn) {
						if (Input.GetKeyDown (KeyCode.J) && flowerNumber == 0) {
		
								FlowerTalk();
								flowerNumber++;
						}			
						
						else if (Input.GetKeyDown (KeyCode.J) && flowerNumber == 1) {
						
								FlowerTalk();
						flowerTalkLabel.text="辛苦了。";
								flowerNumber++;

				// judge's active flag picks which object is activated; the else covers every other
				// case.
				if(judge.active){
					blackSaveAll.SetActive(true);
					gamesave.achrievementCountA = 1;
					audioPlay.AudioPlaying();

				}else if(!judge.active){

					blackSaveGirl.SetActive(true);
				}
						

						}
			
				else if (Input.GetKeyDown (KeyCode.J) && flowerNumber == 10) {
			
					FlowerTalk();
					flowerTalkLabel.text="我是公主，感谢你不远千里来看我。";
								flowerNumber++;
				}
								
				else if (Input.GetKeyDown (KeyCode.J) && flowerNumber == 11) {
			
						FlowerTalk();
				flowerTalkLabel.text="当初能遇到你真好。";
								flowerNumber++;
				}

				else if (Input.GetKeyDown (KeyCode.J) && flowerNumber == 12) {
			
						FlowerTalk();
				flowerTalkLabel.text="你愿意留下来跟我一起保护这世界吗。";
								flowerNumber++;
				}

				else if (Input.GetKeyDown (KeyCode.J) && flowerNumber == 13) {
			
						// Closing state 13 returns to 10, so the next J restarts the exchange.
						FlowerNoTalk();
				flowerTalkLabel.text="你愿意留下来跟我一起保护这世界吗。";
								flowerNumber=10;
				}
						else if (Input.GetKeyDown (KeyCode.J)) {
								FlowerNoTalk ();
								flowerNumber--;
						 
						}
				}
		}
		
	public void FlowerTalk() {
			
			if(talkPlane.active){
				flowerTalk.SetActive(true);
			}
		}
		
		public void FlowerNoTalk() {
			
			flowerTalk.SetActive(false);
			
		}

	public void UIFlowerTalk() {
		
		// State 1 follows as a separate if, so one press from 0 runs the state-1 step at once.
		if (flowerNumber == 0) {
			flowerNumber++;
		}
		
		if (flowerNumber == 1) {

			flowerTalkLabel.text="辛苦了。";
			flowerNumber++;
			
			if(judge.active){
				blackSaveAll.SetActive(true);
				gamesave.achrievementCountA = 1;
				audioPlay.AudioPlaying();
				
			}else if(!judge.active){
				
				blackSaveGirl.SetActive(true);
			}
		}
		
			
			else if (flowerNumber == 10) {
				
				FlowerTalk();
				flowerTalkLabel.text="当初能遇到你真好。";
				flowerNumber++;
			}
			
			else if (flowerNumber == 11) {
				
				FlowerTalk();
				flowerTalkLabel.text="你愿意留下来跟我一起保护这世界吗。";
				flowerNumber++;
			}
			
			else if (flowerNumber == 12) {
				
				FlowerNoTalk();
				flowerTalkLabel.text="我是公主，感谢你不远千里来看我。";
				flowerNumber=10;
			}
			else  {
				FlowerNoTalk ();
				flowerNumber--;
				
			}
		}
}
