/*
 * Runs a bandit's dialogue as a step counter, crusaderNumber, moved by J in Update while the
 * player is in the trigger, or by UICrusaderTalk. Each pass through steps 1 to 4 takes one countF
 * from gameNumber and counts it in dealNumber. Without any countF, the talk goes through step 5
 * back to 1. Once dealNumber reaches 10, step 3 jumps to 6, which returns 10 countF, turns
 * achrievementA on and achrievementB off, and records achrievementCountC in gameSave.
 */
using UnityEngine;

public class CrusaderTalking : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject crusaderTalk;
	public int crusaderNumber;
	public UILabel crusaderTalkLabel;
	public GameNumber gameNumber;
	public GameObject achrievementA;
	public GameObject achrievementB;
	public AudioPlay audioPlay;
	/// <summary>
	/// Total countF taken at step 2. Nothing in this class lowers it.
	/// </summary>
	public int dealNumber;
	
	public GameSave gameSave;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e){
		if(e.gameObject.tag == "Player"){
			playerIn = true;
			talkPlane.SetActive(true);
		}
	}
	
	void OnTriggerExit(Collider a){
		if(a.gameObject.tag =="Player"){
			playerIn = false;
			talkPlane.SetActive(false);
			CrusaderNoTalk();
		}
	}
	
	void Update(){
		if(playerIn){
			if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 0){
				CrusaderTalk();
				crusaderNumber ++;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 1){
				CrusaderTalk();
				crusaderTalkLabel.text = "你在这找了不少黄连药材了吧，都交出来！";
				crusaderNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 2){
				// With no countF the counter jumps from 2 to 5, and step 5 then hides the bubble
				// and returns to 1.
				if(gameNumber.countF >=1){
					CrusaderTalk();
					crusaderTalkLabel.text = "黄连是本大爷的最爱，交出一份就放你走。";
					crusaderNumber ++;
					gameNumber.countF --;
					dealNumber ++;
				}
				else{
					CrusaderTalk();
					crusaderTalkLabel.text = "你连一份黄连都没有，还不快去找！！";
					crusaderNumber +=3;
				}		
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 3){
				// The tenth hand-over makes dealNumber 10, so step 3 goes straight to 6 instead of
				// 4.
				if(dealNumber<10){
					CrusaderTalk();
					crusaderTalkLabel.text = "欢迎多和我交流，哈哈哈！";
					crusaderNumber ++;
				}
				else if(dealNumber>=10){
					CrusaderTalk();
					crusaderTalkLabel.text = "你是我见过的最慷慨的玩家";
					crusaderNumber =6;
				}
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 4){
				CrusaderNoTalk();
				crusaderTalkLabel.text = "你在这找了不少黄连药材了吧，都交出来！";
				// 4 − 3 = 1, so the next J repeats the demand and step 2 takes another countF.
				crusaderNumber -=3;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 5){
				CrusaderNoTalk();
				crusaderTalkLabel.text = "你连一份黄连都没有，还不快去找！！";
				crusaderNumber -=4;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 6){
				CrusaderTalk();
				crusaderTalkLabel.text = "这些都还给你吧，再送你个成就！";
				crusaderNumber ++;	
				achrievementA.SetActive(true);
				achrievementB.SetActive(false);
				gameSave.achrievementCountC=1;
				audioPlay.AudioPlaying();
				// Returns the ten countF handed over on the way here. From 7 the counter only
				// alternates between 7 and 8, so this reward runs once each time step 6 is
				// reached.
				gameNumber.countF +=10;
			} 
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 7){
				CrusaderTalk();
				crusaderTalkLabel.text = "快走吧快走吧，不打劫你了";
				crusaderNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 20){
				CrusaderTalk();
				crusaderTalkLabel.text = "世界大乱啊，我也要跑路了。";
				crusaderNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crusaderNumber == 30){
				CrusaderTalk();
				crusaderTalkLabel.text = "看在你游戏通关的份上，不打劫你了。";
				crusaderNumber ++;	
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				CrusaderNoTalk();
				crusaderNumber --;
			}
		}
	}
	
	public void CrusaderTalk(){
		if(talkPlane.active){
			crusaderTalk.SetActive(true);	
		}
	}
	
	public void CrusaderNoTalk(){
		crusaderTalk.SetActive(false);
	}
	
	/// <summary>
	/// Runs the same steps as Update without the key or trigger check. From 0 the counter is bumped
	/// and step 1 runs in the same call, and step 30 stays at 30.
	/// </summary>
	public void UICrusaderTalk(){
		if(crusaderNumber ==0){
			crusaderNumber ++;
		}
		if(crusaderNumber == 1){
			crusaderTalkLabel.text = "你在这找了不少黄连药材了吧，都交出来！";
			crusaderNumber ++;	
		}
		
		else if(crusaderNumber == 2){
			if(gameNumber.countF >=1){
				CrusaderTalk();
				crusaderTalkLabel.text = "黄连是本大爷的最爱，交出一份就放你走。";
				crusaderNumber ++;
				gameNumber.countF --;
				dealNumber ++;
			}
			else{
				CrusaderTalk();
				crusaderTalkLabel.text = "你连一份黄连都没有，还不快去找！！";
				crusaderNumber +=3;
			}		
		}
		
		else if(crusaderNumber == 3){
			if(dealNumber<10){
				CrusaderTalk();
				crusaderTalkLabel.text = "欢迎多和我交流，哈哈哈！";
				crusaderNumber ++;
			}
			else if(dealNumber>=10){
				CrusaderTalk();
				crusaderTalkLabel.text = "你是我见过的最慷慨的玩家";
				crusaderNumber =6;
			}
		}
		
		else if(crusaderNumber == 4){
			CrusaderNoTalk();
			crusaderTalkLabel.text = "你在这找了不少黄连药材了吧，都交出来！";
			crusaderNumber -=3;
		}
		
		else if(crusaderNumber == 5){
			CrusaderNoTalk();
			crusaderTalkLabel.text = "你连一份黄连都没有，还不快去找！！";
			crusaderNumber -=4;
		}
		
		else if(crusaderNumber == 6){
			CrusaderTalk();
			crusaderTalkLabel.text = "这些都还给你吧，再送你个成就！";
			crusaderNumber ++;	
			achrievementA.SetActive(true);
			achrievementB.SetActive(false);
			gameSave.achrievementCountC=1;
			audioPlay.AudioPlaying();
			gameNumber.countF +=10;
		} 
		
		else if(crusaderNumber == 7){
			CrusaderTalk();
			crusaderTalkLabel.text = "快走吧快走吧，不打劫你了";
			crusaderNumber ++;	
		}
		
		else if(crusaderNumber == 20){
			CrusaderTalk();
			crusaderTalkLabel.text = "世界大乱啊，我也要跑路了。";
			crusaderNumber ++;	
		}
		
		else if(crusaderNumber == 30){
			CrusaderTalk();
			crusaderTalkLabel.text = "看在你游戏通关的份上，不打劫你了。";
			crusaderNumber =30;	
		}
		else{
			CrusaderNoTalk();
			crusaderNumber --;
		}
	}
}
