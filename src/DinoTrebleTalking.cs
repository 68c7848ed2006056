/*
 * Drives a numbered NPC conversation: entering the trigger shows talkPlane, and each J press
 * inside advances dinoTrebleNumber, shows or hides the dinoTrebleTalk bubble and rewrites its
 * label. At state 3, GameNumber.countFish decides between asking for a fish (4, which loops back
 * to 2) and offering a trade (5). The trade opens uiSetting's deal panel, where J accepts through
 * DealOK and Space declines through DealNO. UIDinoTrebleTalk runs nearly the same steps for a
 * button, without the trigger or key check.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoTrebleTalking : MonoBehaviour {
		//dinoTrebleNumber == 0：首次对话；
		//dinoTrebleNumber == 1: 监听到玩家靠近，开启对话；
		//dinoTrebleNumber == 7：用药交换成功；
		public GameObject talkPlane;
		public GameObject dinoTrebleTalk;
		/// <summary>
		/// States are compared exactly. A value with no branch falls into the catch-all, which
		/// hides the bubble and counts down by one.
		/// </summary>
		public int dinoTrebleNumber=0;
		public UILabel dinoTrebleTalkLabel;

		public GameNumber gameNumber;
		public UISetting uiSetting;


	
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
						// Leaving closes the deal, so the next J checks for the fish and the offer is made again.
						if (dinoTrebleNumber == 6) dinoTrebleNumber = 3;
						talkPlane.SetActive (false);
						DinoTrebleNoTalk ();
				}
		}

		void Update()
	{
				if (playerIn) {
					// Branches are checked in order and at most one runs per frame. Each needs J
					// except state 6, which also listens for Space.
					if(Input.GetKeyDown(KeyCode.J) && dinoTrebleNumber == 0){
						
						DinoTrebleTalk();
						dinoTrebleNumber++;
					}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 1) {
		
								DinoTrebleTalk();
								dinoTrebleTalkLabel.text = "我听说西边来了个海盗团伙，我知道他们的厨师手艺特别好。";
								dinoTrebleNumber++;
						}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 2) {
		
								DinoTrebleTalk();
								dinoTrebleTalkLabel.text = "你能帮我找到厨师，想办法帮我弄条鱼来吗？";
								dinoTrebleNumber++;
						}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 3) {
		
						// A negative countFish matches neither branch, so the press does nothing
						// and the state stays at 3.
						if(gameNumber.countFish==0){
								DinoTrebleTalk();
						dinoTrebleTalkLabel.text="我会好好感谢你的~~";
								dinoTrebleNumber++;
						}else if(gameNumber.countFish>=1){
								DinoTrebleTalk();
								dinoTrebleTalkLabel.text="这正是我需要的，你能给我吗？";
							// Skips 4: 3 + 2 = 5, the trade offer.
							dinoTrebleNumber+=2;
						}
				}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 4) {

							DinoTrebleNoTalk();
							dinoTrebleTalkLabel.text="我听说西边来了个海盗团伙，我知道他们的厨师手艺特别好。";
							dinoTrebleNumber=2;
				}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 5) {
						uiSetting.OpenDeal();
						uiSetting.UIDealLabel.text="1份烤鱼交换4份百合,是否交易？";
						dinoTrebleTalkLabel.text="我愿意用4份百合与你交换。";
					dinoTrebleNumber++;
				}
					else if(dinoTrebleNumber == 6){
					if (Input.GetKeyDown (KeyCode.J)) {
							DinoTrebleTalk();
						DealOK();
						}else if(Input.GetKeyDown(KeyCode.Space)){
						
							DinoTrebleTalk();
						DealNO();
						}
				}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 7) {

							DinoTrebleTalk();
							dinoTrebleTalkLabel.text="鱼和药不可兼得，我选择吃鱼。";
								dinoTrebleNumber++;
				}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 9) {

						DinoTrebleNoTalk();			
						dinoTrebleTalkLabel.text="我梦寐以求的烤鱼大餐啊。。。";
						dinoTrebleNumber=2;
				}
					else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 20) {

						DinoTrebleTalk();
						dinoTrebleTalkLabel.text="假如还剩一天光明，我会选择吃一顿烤鱼大餐。";
						dinoTrebleNumber++;
				}
				else if (Input.GetKeyDown (KeyCode.J) && dinoTrebleNumber == 30) {
					
					DinoTrebleTalk();
					dinoTrebleTalkLabel.text="玩游戏别玩太晚，记得吃饭。";
					dinoTrebleNumber++;
				}
					else if (Input.GetKeyDown (KeyCode.J)) {
						DinoTrebleNoTalk ();
								dinoTrebleNumber--;
						 
						}
				}
		}

		/// <summary>
		/// Shows the bubble only while talkPlane is active. OnTriggerExit deactivates it, so a call
		/// after the player leaves does nothing.
		/// </summary>
		public void DinoTrebleTalk() {
		
		if(talkPlane.active){
			dinoTrebleTalk.SetActive(true);
			}
	}
	
	/// <summary>
	/// Also closes the deal panel, so each path in this class that hides the bubble also dismisses
	/// an open trade offer.
	/// </summary>
	public void DinoTrebleNoTalk() {
		
		dinoTrebleTalk.SetActive(false);	
		uiSetting.CloseDeal();

	}

	/// <summary>
	/// Button version of the J steps. State 0 is bumped to 1 and then falls into the separate
	/// state-1 if, so one press goes from 0 to 2.
	/// </summary>
	public void UIDinoTrebleTalk() {

				if (dinoTrebleNumber == 0) {
						dinoTrebleNumber++;

				}

				if (dinoTrebleNumber == 1) {

						dinoTrebleTalkLabel.text = "我听说西边来了个海盗团伙，我知道他们的厨师手艺特别好。";
						dinoTrebleNumber++;
			
				}

				else if (dinoTrebleNumber == 2) {

						dinoTrebleTalkLabel.text = "你能帮我找到厨师，想办法帮我弄条鱼来吗？";
						dinoTrebleNumber++;

				}

				else if (dinoTrebleNumber == 3) {
			
						if (gameNumber.countFish == 0) {
								DinoTrebleTalk();
								dinoTrebleTalkLabel.text = "我会好好感谢你的~~";
								dinoTrebleNumber++;
						} else if (gameNumber.countFish >= 1) {
								DinoTrebleTalk();
								dinoTrebleTalkLabel.text = "这正是我需要的，你能给我吗？";
								dinoTrebleNumber += 2;
						}
				}
			
				else if (dinoTrebleNumber == 4) {
			
						DinoTrebleNoTalk ();
						dinoTrebleTalkLabel.text = "我听说西边来了个海盗团伙，我知道他们的厨师手艺特别好。";
						dinoTrebleNumber = 2;
						

				}
			
				else if (dinoTrebleNumber == 5) {
						uiSetting.OpenDeal();
						uiSetting.UIDealLabel.text = "1份烤鱼交换4份百合,是否交易？";
						dinoTrebleTalkLabel.text = "我愿意用4份百合与你交换。";
						dinoTrebleNumber++;
			
				}
			
				else if (dinoTrebleNumber == 6) {
			
						// Here state 6 steps back to 5, so the next press reopens the offer. This
						// method never accepts or declines; only DealOK and DealNO move on to 7 or
						// 9.
						DinoTrebleTalk ();
						dinoTrebleNumber--;
						
					
						
			
				}
			
			//交易成功
				else if (dinoTrebleNumber == 7) {
			
						DinoTrebleTalk ();
						dinoTrebleTalkLabel.text = "鱼和药不可兼得，我选择吃鱼。";
						dinoTrebleNumber++;
			
				}
			//按“否”
			
				else if (dinoTrebleNumber == 9) {
			
						DinoTrebleNoTalk ();
						dinoTrebleTalkLabel.text = "我梦寐以求的烤鱼大餐啊。。。。。。。。。。。";
						dinoTrebleNumber = 2;
						
				}
	
	
	else if (dinoTrebleNumber == 20) {
			
			DinoTrebleTalk ();
			dinoTrebleTalkLabel.text = "假如还剩一天光明，我会选择吃一顿烤鱼大餐。";
			dinoTrebleNumber++;
			
		}
	else if (dinoTrebleNumber == 30) {
		
		DinoTrebleTalk ();
		dinoTrebleTalkLabel.text = "玩游戏别玩太晚，记得吃饭。";
		// Unlike the J path, 30 stays at 30, so repeated presses keep repeating this line.
		dinoTrebleNumber = 30;
		
	}
	
				 else {
			
			DinoTrebleNoTalk ();
			dinoTrebleNumber--;
						
			}


	}

		/// <summary>
		/// Trades one fish for four countE and moves 6 to 7; countFish is not checked here, but
		/// when the offer at 5 opened the deal.
		/// </summary>
		public void DealOK() {
				// Does nothing unless talkPlane is active, so a call after the player leaves
				// changes no counts and no state.
				if (talkPlane.active) {

						gameNumber.countFish--;
						gameNumber.countE += 4;
						dinoTrebleTalkLabel.text = "鱼和药不可兼得，我选择吃鱼。";
						dinoTrebleNumber++;
						uiSetting.CloseDeal();
				}
		}
		
		public void DealNO() {
				if (talkPlane.active) {
						uiSetting.CloseDeal();
						dinoTrebleTalkLabel.text = "我梦寐以求的烤鱼大餐啊。。。。。。。。。。。";
						// From 6 this gives 9, whose next J hides the bubble and returns to 2.
						dinoTrebleNumber += 3;
						
				}
		}
}
