/*
 * Runs an NPC that hands out a starting grant. J presses in Update or clicks in UIMailManTalk step
 * mailManNumber through three lines. The step from 1 to 2 adds 3 to countE and 4 to countF in
 * gameNumber and plays audioPlay. States 20 and 30 each hold one more line. MailManTalk shows the
 * box only while talkPlane is active, and leaving the trigger hides it without resetting the
 * state.
 */
using UnityEngine;


public class MailManTalking : MonoBehaviour {

	public  GameObject talkPlane;
	public  GameObject mailManTalk;
	public  int mailManNumber;
	public  UILabel mailManTalkLabel;
	public  GameNumber gameNumber;
	public  AudioPlay audioPlay;
	
	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	private void OnTriggerEnter(Collider e) {
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			talkPlane.SetActive (true);
		}
	}
	
	private void OnTriggerExit(Collider a) {
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			talkPlane.SetActive (false);
			MailManNoTalk();
		}
	}
	
	
	private void Update() {
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 0){
				MailManTalk();
				mailManNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 1){
				MailManTalk();
				mailManTalkLabel.text = "这是您的快递，请査收，\n3份百合和4份黄连,在这签个字。";
				// The grant is tied to leaving state 1. In the normal run the else branch steps
				// back only from 4 to 3, so repeated presses alternate between 3 and 4 and do not
				// grant again.
				gameNumber.countE+=3;
				gameNumber.countF+=4;
				audioPlay.AudioPlaying();
				mailManNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 2){
				MailManTalk();
				mailManTalkLabel.text = "你问我谁寄的快递？\n系统咯，开发者大人咯。";
				mailManNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 3){
				MailManTalk();
				mailManTalkLabel.text = "每个游戏都得有个新手礼包。";
				mailManNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 20 ){
				MailManTalk();
				mailManTalkLabel.text = "快跑啊，还送啥快递。";
				mailManNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 30){
				MailManTalk();
				mailManTalkLabel.text = "欢迎邮寄臭鸡蛋给开发者，包邮唷亲。";
				mailManNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) ){
				MailManNoTalk();
				mailManNumber -= 1;
			}
		}
	}
	
	public void MailManTalk(){
		if (talkPlane.active ) {
			mailManTalk.SetActive (true);
		}
	}
	

	
	public void MailManNoTalk(){
		mailManTalk.SetActive (false);
	}
	
	
	
	
	public void UIMailManTalk(){
		// This is a separate if, so a click at 0 advances to 1 and falls into the grant branch in
		// the same call.
		if(mailManNumber == 0){
			mailManNumber += 1;
		}
		
		
		if(mailManNumber == 1){
			
			mailManTalkLabel.text = "这是您的快递，请査收，\n3份百合和4份黄连,在这签个字。";
			mailManNumber += 1;
			gameNumber.countE+=3;
			gameNumber.countF+=4;
			audioPlay.AudioPlaying();
		}
		else if(mailManNumber == 2){
			
			mailManTalkLabel.text = "你问我谁寄的快递？\n系统咯，开发者大人咯。";
			mailManNumber += 1;

		}
		else if(mailManNumber == 3){
			
			mailManTalkLabel.text = "每个游戏都得有个新手礼包。";
			mailManNumber += 1;
		}
		
		
		else if(mailManNumber == 20){
			MailManTalk();
			mailManTalkLabel.text = "快跑啊，还送啥快递。";
			mailManNumber += 1;
		}
		
		else if(mailManNumber == 30){
			MailManTalk();
			mailManTalkLabel.text = "欢迎邮寄臭鸡蛋给开发者，包邮唷亲。";
			// The state is held at 30, so clicks repeat this line, while J in Update alternates
			// between 30 and 31.
			mailManNumber = 30;
		}
		else {
			MailManNoTalk();
			mailManNumber -=1;
		}
		
	}
	

	
}
