using UnityEngine;

public class MaidTalking2 : MonoBehaviour {

	public  GameObject talkPlane;
	public  GameObject maidTalk;
	public  int maidNumber;
	public  UILabel maidTalkLabel;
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
			if (maidNumber == 5) maidNumber--;
			talkPlane.SetActive (false);
			MaidNoTalk();
		}
	}
	
	
	private void Update() {
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J) && maidNumber == 0){
				MaidTalk();
				maidNumber += 1;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 1){
				MaidTalk();
				maidTalkLabel.text = "公主是个善良勇敢的人，她经常到民间游历冒险。";
				maidNumber += 1;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 2){
				MaidTalk();
				maidTalkLabel.text = "如今公主病了，大家都很伤心，我也希望能帮到公主。";
				maidNumber += 1;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 3){
				MaidTalk();
				maidTalkLabel.text = "你是冒险家吗，去寻找6份金银花和4份黄连，证明你的实力吧。";
				maidNumber += 1;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 4){
				
				// It needs at least 6 of countD and 4 of countF, the amounts DealOK takes. If
				// either is short, the box closes and the state drops to 3, so the next press
				// repeats the request line and the one after re-checks.
				if(gameNumber.countD >= 6&&gameNumber.countF >= 4){
					uiSetting.OpenDeal();
					uiSetting.UIDealLabel.text = "6份金银花和4份黄连交换3份百合,是否交易？";
					maidTalkLabel.text = "我这有3份百合可以与你交换。";
					maidNumber += 1;
				}
				else{
					MaidNoTalk();
					maidNumber -=1;
				}
				
				
			}
			else if(maidNumber == 5){
				if(Input.GetKeyDown(KeyCode.J)){
					MaidTalk();
					DealOK();
				}
				else if(Input.GetKeyDown(KeyCode.Space)){
					MaidTalk();
					DealNO();
				}
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 6){
				// Pressing at 6 moves to 7. At 7 the else branch hides the box and returns to 6,
				// so later presses alternate between this line and a closed box.
				MaidTalk();
				maidTalkLabel.text = "离救助公主又更近了一步。";
				maidNumber += 1;
			}
			
			
			else if( Input.GetKeyDown(KeyCode.J) && maidNumber == 8){
				MaidNoTalk();
				maidTalkLabel.text = "如果你爱她，你会来找我！";
				maidNumber = 3;
			}
			
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 20 ){
				MaidTalk();
				maidTalkLabel.text = "快去拯救公主吧。";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 30){
				MaidTalk();
				maidTalkLabel.text = "你问我怎么哄女生开心？当然是买买买了！";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) ){
				MaidNoTalk();
				maidNumber -= 1;
			}
		}
	}
	//对话
	public void MaidTalk(){
		if (talkPlane.active ) {
			maidTalk.SetActive (true);
		}
	}
	

	
	public void MaidNoTalk(){
		maidTalk.SetActive (false);
		uiSetting.CloseDeal();
	}
	
	
	//点击UI对话框对话
	public void UIMaidTalk2(){
		if(maidNumber == 0){
			maidNumber += 1;
		}
		
		
		if(maidNumber == 1){
			
			maidTalkLabel.text = "公主是个善良勇敢的人，她经常到民间游历冒险。";
			maidNumber += 1;
		}
		else if(maidNumber == 2){
			maidTalkLabel.text = "如今公主病了，大家都很伤心，我也希望能帮到公主。";
			maidNumber += 1;
		}
		else if(maidNumber == 3){

			maidTalkLabel.text = "你是冒险家吗，去寻找6份金银花和4份黄连，证明你的实力吧。";
			maidNumber += 1;
		}
		
		
		else if(maidNumber == 4){
			
			if(gameNumber.countD >= 6&&gameNumber.countF >= 4){
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text = "6份金银花和4份黄连交换3份百合,是否交易？";
				maidTalkLabel.text = "我这有3份百合可以与你交换。";
				maidNumber += 1;
			}
			else{
				MaidNoTalk();
				maidNumber -=1;
			}
			
			
		}
		else if(maidNumber == 5){
			// A click while the offer waits does not accept it. It steps back to 4, so the next
			// click re-checks the stock and rewrites the offer.
			MaidTalk();
			maidNumber -= 1;
		}

		
		
		else if(maidNumber == 6){
			MaidTalk();
			maidTalkLabel.text = "离救助公主又更近了一步。";
			maidNumber += 1;
		}
	
		
		else if( maidNumber == 8){
			MaidNoTalk();
			maidTalkLabel.text = "如果你爱她，你会来找我！";
			maidNumber = 3;
		}

		
		else if(maidNumber == 20){
			MaidTalk();
			maidTalkLabel.text = "快去拯救公主吧。";
			maidNumber += 1;
		}
		
		else if(maidNumber == 30){
			MaidTalk();
			maidTalkLabel.text = "你问我怎么哄女生开心？当然是买买买了！";
			maidNumber = 30;
		}
		else {
			MaidNoTalk();
			maidNumber -=1;
		}
		
	}
	
	public void DealOK(){
		// The trade happens only while talkPlane is active. Example: countD 7 and countF 5 become
		// 1 and 1, countE gains 3, and the state moves from 5 to 6.
		if (talkPlane.active ) {
			gameNumber.countF -=  4;
			gameNumber.countD -=  6;
			gameNumber.countE +=  3;
			maidTalkLabel.text = "离救助公主又更近了一步。";
			maidNumber += 1;
			uiSetting.CloseDeal();
		}
	}
	
	public void DealNO(){
		if (talkPlane.active ) {
			uiSetting.CloseDeal();
			maidTalkLabel.text = "如果你爱她，你会来找我！";
			// From 5 this lands on 8, the refusal state handled in Update and UIMaidTalk2.
			maidNumber += 3;
		}
	}
	
		

}
