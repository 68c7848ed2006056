/*
 * Runs a gift-giving NPC dialogue as a state machine in pinkBunnyNumber, stepped by J presses in
 * Update while the player is inside the trigger or by calls to UIPinkBunnyTalk. The run from 0 to
 * 4 adds 4 to gameNumber.countF on the step out of state 2. The run from 5 to 9 adds 4 to countC
 * at state 7 and sets pinkIdolNumber on the linked PinkIdolTalking2 to 6. Each gift also plays a
 * sound through audioPlay. States 30 to 32 loop through two lines of their own.
 */
using UnityEngine;

public class PinkBunnyTalking : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject pinkBunnyTalk;
	public int pinkBunnyNumber;
	public UILabel pinkBunnyTalkLabel;
	public GameNumber gameNumber;
	public AudioPlay audioPlay;
	public PinkIdolTalking2 pinkIdol2;
	
	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e){//进入区域
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			talkPlane.SetActive(true);
		}
	}
	
	void OnTriggerExit(Collider a){//脱离区域
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			talkPlane.SetActive(false);
			PinkBunnyNoTalk();
		}
	}
	
	void Update(){//对话条件
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==0){
				PinkBunnyTalk();
				pinkBunnyNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==1){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="现在四处闹瘟疫，人不容易，我们兔子也不容易啊！";
				pinkBunnyNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==2){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="这些黄连药材是我在森林里找到的，送给你吧。";
				pinkBunnyNumber+=1;						
			// Later J presses cycle between 3 and 4, so this class does not give this gift again.
			gameNumber.countF+=4;
				audioPlay.AudioPlaying();
			}	
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==3){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="希望能对你有所帮助，别问为什么，因为我善良。";
				pinkBunnyNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==5){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="你见到我的主人?";
				pinkBunnyNumber+=1;	
				
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==6){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="太好了，希望她别担心我，我在这一切都好。";
				pinkBunnyNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==7){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="这些送给你，我是只善良的兔子。";					
				pinkBunnyNumber+=1;
				gameNumber.countC+=4;
				audioPlay.AudioPlaying();
				// Writes the linked component's state field directly as part of this step; the UI
				// path does the same.
				pinkIdol2.pinkIdolNumber=6;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==8){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="希望你转告主人，让她不用担心我。";
				pinkBunnyNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==20){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="啊啊啊，快跑！";
				pinkBunnyNumber+=1;		
				
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==30){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="哦，我喜欢吃枸杞，泡水喝简直棒。";
				pinkBunnyNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==31){
				PinkBunnyTalk();
				pinkBunnyTalkLabel.text="它能补肝肾，生精血，滋补强壮体格。";
				pinkBunnyNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& pinkBunnyNumber==32){
				PinkBunnyNoTalk();
				pinkBunnyTalkLabel.text="哦，我喜欢吃枸杞，泡水喝简直棒。";
				// Resets to 30 with the 30 text already on the label, so the next J shows the
				// matching line and the loop repeats.
				pinkBunnyNumber=30;
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				PinkBunnyNoTalk();
				pinkBunnyNumber-=1;
			}
		}}
	
	public void PinkBunnyTalk(){
		if (talkPlane.active)
			pinkBunnyTalk.SetActive (true);}
	
	public void PinkBunnyNoTalk(){
		pinkBunnyTalk.SetActive (false);
	}
	
	public void UIPinkBunnyTalk(){
		// A separate if, so a call from 0 falls through to the state-1 text and ends at 2.
		if (pinkBunnyNumber==0) {
			pinkBunnyNumber+=1;
		}
		
		if (pinkBunnyNumber==1) {
			pinkBunnyTalkLabel.text="现在四处闹瘟疫，人不容易，我们兔子也不容易啊！";
			pinkBunnyNumber+=1;
		}
		else if(pinkBunnyNumber==2){
			pinkBunnyTalkLabel.text="这些黄连药材是我在森林里找到的，送给你吧。";
			pinkBunnyNumber+=1;	
			// As in Update, the countF gift comes only on the step out of 2.
			gameNumber.countF+=4;
			audioPlay.AudioPlaying();
		}
		
		else if(pinkBunnyNumber==3){
			pinkBunnyTalkLabel.text="希望能对你有所帮助，别问为什么，因为我善良。";
			pinkBunnyNumber+=1;
		}

		else if(pinkBunnyNumber==5){
			PinkBunnyTalk();
			pinkBunnyTalkLabel.text="你见到我的主人?";
			pinkBunnyNumber+=1;	
			
		}
		
		else if(pinkBunnyNumber==6){
			PinkBunnyTalk();
			pinkBunnyTalkLabel.text="太好了，希望她别担心我，我在这一切都好。";
			pinkBunnyNumber+=1;
		}

		else if(pinkBunnyNumber==7){
			PinkBunnyTalk();
			pinkBunnyTalkLabel.text="这些送给你，我是只善良的兔子。";
			gameNumber.countC+=4;
			pinkBunnyNumber+=1;
			pinkIdol2.pinkIdolNumber=6;
			audioPlay.AudioPlaying();
		}
		else if(pinkBunnyNumber==8){
			PinkBunnyTalk();
			pinkBunnyTalkLabel.text="希望你转告主人，让她不用担心我。";
			pinkBunnyNumber+=1;
		}
		else if(pinkBunnyNumber==20){
			PinkBunnyTalk();
			pinkBunnyTalkLabel.text="啊啊啊，快跑！";
			pinkBunnyNumber+=1;		
			
		}
		
		else if(pinkBunnyNumber==30){
			// On this path, 30 shows the text that Update gives on the step out of 31 and moves to
			// 31, and 31 hides and returns to 30. So the loop here covers two states where
			// Update's covers three.
			PinkBunnyTalk();
			pinkBunnyTalkLabel.text="它能补肝肾，生精血，滋补强壮体格。";
			pinkBunnyNumber=31;
			
		}
		else if(pinkBunnyNumber==31){
			PinkBunnyNoTalk();
			pinkBunnyTalkLabel.text="哦，我喜欢吃枸杞，泡水喝简直棒。";pinkBunnyNumber=30;
			
		}
		else{
			PinkBunnyNoTalk();
			pinkBunnyNumber-=1;
		}}
}	                   
