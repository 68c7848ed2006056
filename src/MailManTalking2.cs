/*
 * Runs a trade NPC. J presses in Update or clicks in UIMailManTalk step mailManNumber through
 * three lines. At 4 the code checks gameNumber.count01 and, with at least 40, opens uiSetting's
 * deal panel and waits at 5. At 5, J accepts through DealOK (to 6) and Space declines through
 * DealNO (to 8); a press at 8 rewinds to 3 so the lines lead to a fresh offer. States 20 to 22 and
 * 30 to 31 hold closing lines. MailManNoTalk also calls uiSetting.CloseDeal, so each branch that
 * hides the box closes the offer too.
 */
using UnityEngine;

public class MailManTalking2 : MonoBehaviour {

	public  GameObject talkPlane;
	public  GameObject mailManTalk;
	public  int mailManNumber;
	public  UILabel mailManTalkLabel;
	public  UISetting uiSetting;
	public  GameNumber gameNumber;
	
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
			// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
			if (mailManNumber == 5) mailManNumber--;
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
				mailManTalkLabel.text = "我叫王小明，正经的冒险家，我这有3份百合，便宜卖了。";
				mailManNumber += 1;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 2){
				MailManTalk();
				mailManTalkLabel.text = "你买了，正好可以献给公主治病，这可是一笔好买卖啊。";
				mailManNumber += 1;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 3){
				MailManTalk();
				mailManTalkLabel.text = "40水晶换3份百合，根本不用犹豫啊。";
				mailManNumber += 1;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 4){
				
				// The threshold of 40 matches what DealOK takes. With less, the box closes and the
				// state drops to 3, so the next press repeats the price line and the one after
				// re-checks.
				if(gameNumber.count01 >= 40){
					uiSetting.OpenDeal();
					uiSetting.UIDealLabel.text = "40水晶交换3份百合,是否交易？";
					mailManTalkLabel.text = "这可是一笔好买卖，把握住。";
					mailManNumber += 1;
				}
				else{
					MailManNoTalk();
					mailManNumber -=1;
				}
				
				
			}
			else if(mailManNumber == 5){
				if(Input.GetKeyDown(KeyCode.J)){
					MailManTalk();
					DealOK();
				}
				else if(Input.GetKeyDown(KeyCode.Space)){
					MailManTalk();
					DealNO();
				}
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 6){
				MailManTalk();
				mailManTalkLabel.text = "拯救公主，从此走上人生巅峰。";
				mailManNumber += 1;
			}
			
			
			else if( Input.GetKeyDown(KeyCode.J) && mailManNumber == 8){
				MailManNoTalk();
				mailManTalkLabel.text = "这可是特惠价，过几天就涨价了啊！";
				mailManNumber = 3;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 20 ){
				MailManTalk();
				mailManTalkLabel.text = "拯救公主，然后游戏结束。";
				mailManNumber += 1;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 21){
				MailManTalk();
				mailManTalkLabel.text = "在游戏中到处逛逛也不错，这可都是开发者大人的心血啊。";
				mailManNumber += 1;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && mailManNumber == 30){
				// Pressing at 30 gives 31. The next press falls to the else branch and returns to
				// 30, so this line repeats on every second press.
				MailManTalk();
				mailManTalkLabel.text = "每个人心里都有个自己的理想国。";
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
		uiSetting.CloseDeal();
	}
	
	
	
	//点击UI对话框对话
	public void UIMailManTalk(){
		if(mailManNumber == 0){
			mailManNumber += 1;
		}
		
		
		if(mailManNumber == 1){
			
			mailManTalkLabel.text = "我叫王小明，正经的冒险家，我这有3份百合，便宜卖了。";
			mailManNumber += 1;

		}
		
		else if(mailManNumber == 2){
			mailManTalkLabel.text = "你买了，正好可以献给公主治病，这可是一笔好买卖啊。";
			mailManNumber += 1;
		}
		else if(mailManNumber == 3){
			mailManTalkLabel.text = "40水晶换3份百合，根本不用犹豫啊。";
			mailManNumber += 1;
		}
		
		
		else if(mailManNumber == 4){
			
			if(gameNumber.count01 >= 40){
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text = "40水晶交换3份百合,是否交易？";
				mailManTalkLabel.text = "这可是一笔好买卖，把握住。";
				mailManNumber += 1;
			}
			else{
				MailManNoTalk();
				mailManNumber -=1;
			}
			
			
		}
		else if(mailManNumber == 5){
			// A click does not accept the offer. It returns to 4, so the next click checks count01
			// again and rewrites the offer.
			MailManTalk();
			mailManNumber -= 1;
		}

		
		
		else if(mailManNumber == 6){
			MailManTalk();
			mailManTalkLabel.text = "拯救公主，从此走上人生巅峰。";
			mailManNumber += 1;
		}
		
		
		else if( mailManNumber == 8){
			MailManNoTalk();
			mailManTalkLabel.text = "这可是特惠价，过几天就涨价了啊！";
			mailManNumber = 3;
		}
		
		
		
		else if(mailManNumber == 20){
			MailManTalk();
			mailManTalkLabel.text = "拯救公主，然后游戏结束。";
			mailManNumber += 1;
		}
		
		else if(mailManNumber == 21){
			MailManTalk();
			mailManTalkLabel.text = "在游戏中到处逛逛也不错，这可都是开发者大人的心血啊。";
			mailManNumber += 1;
		}
		
		else if(mailManNumber == 30){
			MailManTalk();
			mailManTalkLabel.text = "每个人心里都有个自己的理想国。";
			mailManNumber = 30;
		}
		else {
			MailManNoTalk();
			mailManNumber -=1;
		}
		
	}
	
	public void DealOK(){
		// The trade happens only while talkPlane is active. Example: count01 55 becomes 15, countE
		// gains 3, and the state moves from 5 to 6, where the next press shows the same line and
		// moves to 7.
		if (talkPlane.active ) {
			gameNumber.count01 -= 40;
			gameNumber.countE += 3;
			mailManTalkLabel.text = "拯救公主，从此走上人生巅峰。";
			mailManNumber += 1;
			uiSetting.CloseDeal();
		}
	}
	
	public void DealNO(){
		if (talkPlane.active ) {
			uiSetting.CloseDeal();
			mailManTalkLabel.text = "这可是特惠价，过几天就涨价了啊！";
			// From 5 this gives 8, the state whose next press rewinds the talk to 3.
			mailManNumber += 3;
		}
	}
}
