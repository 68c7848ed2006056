/*
 * Runs a trade-free NPC dialogue with the same numbered state scheme, stepped by J presses in
 * Update while the player is inside the trigger or by calls to UIOrdinaryTalk. States 1 to 3 each
 * set one line of text. State 4 has no branch, so the next step hides the dialogue and drops back
 * to 3, and the step after that shows the third line again. States 20 and 30 each hold a single
 * line of their own.
 */
using UnityEngine;

public class OrdinaryTalking2 : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject ordinaryTalk;
	public int ordinaryNumber;
	public UILabel ordinaryTalkLabel;
	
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
			OrdinaryNoTalk();
		}
	}
	
	void Update(){//对话条件
		if (playerIn) {
			// State 0 shows the dialogue with the label unchanged; the first new text appears on
			// the step out of 1.
			if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==0){
				OrdinaryTalk();
				ordinaryNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==1){
				OrdinaryTalk();
				ordinaryTalkLabel.text="如今瘟疫四起，民不聊生，都怪开发者，设置的什么故事背景！";
				ordinaryNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==2){
				OrdinaryTalk();
				ordinaryTalkLabel.text="还有更糟糕的，硕大一个花园城为什么没有房子？";
				ordinaryNumber+=1;						
			}	
			else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==3){
				OrdinaryTalk();
				ordinaryTalkLabel.text="大家都说房价太贵，我看，是开发者太菜吧！！";
				ordinaryNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==20){
				OrdinaryTalk();
				ordinaryTalkLabel.text="这效果还不错，开发者不错哟！";
				ordinaryNumber+=1;	
				
			}
			else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==30){
				OrdinaryTalk();
				ordinaryTalkLabel.text="就这游戏你还玩通关了，真爱啊。";
				ordinaryNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				OrdinaryNoTalk();
				ordinaryNumber-=1;
			}
		}}
	
	public void OrdinaryTalk(){
		// The panel is switched by OnTriggerEnter and OnTriggerExit, so the line appears only
		// while the player is inside.
		if (talkPlane.active)
			ordinaryTalk.SetActive (true);}
	
	public void OrdinaryNoTalk(){
		ordinaryTalk.SetActive (false);
		
	}
	
	public void UIOrdinaryTalk(){
		// A separate if, so a call from 0 falls through to the state-1 text and ends at 2.
		if (ordinaryNumber==0) {
			ordinaryNumber+=1;
		}
		
		if (ordinaryNumber==1) {
			ordinaryTalkLabel.text="如今瘟疫四起，民不聊生，都怪开发者，设置的什么故事背景！";
			ordinaryNumber+=1;
		}
		else if(ordinaryNumber==2){
			ordinaryTalkLabel.text="还有更糟糕的，硕大一个花园城为什么没有房子？";
			ordinaryNumber+=1;}
		else if (ordinaryNumber==3) {
			ordinaryTalkLabel.text="大家都说房价太贵，我看，是开发者太菜吧！！";
			ordinaryNumber+=1;
		}
		else if(ordinaryNumber==20){
			OrdinaryTalk();
			ordinaryTalkLabel.text="这效果还不错，开发者不错哟！";
			ordinaryNumber+=1;	
			
		}
		
		else if(ordinaryNumber==30){
			OrdinaryTalk();
			ordinaryTalkLabel.text="就这游戏你还玩通关了，真爱啊。";
			// State 30 is fixed, so every tap there shows this line again.
			ordinaryNumber=30;		
			
		}
		
		else{
			OrdinaryNoTalk();
			ordinaryNumber-=1;
		}}

}	                   
