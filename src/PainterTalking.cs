/*
 * Runs an NPC's ingredient-exchange dialogue as a state machine in painterNumber, stepped by J
 * presses in Update while the player is inside the trigger or by calls to UIPainterTalk. States 1
 * to 3 set the request lines. At state 4, holding at least 3 countA and 4 countB opens the trade
 * panel and moves to 5; otherwise the dialogue hides and steps back to 3. In state 5, J or DealOK
 * swaps 3 countA and 4 countB for 3 countC and moves to 6, while Space or DealNO moves to 8.
 * DealOK and DealNO act only while talkPlane is active.
 */
using UnityEngine;

public class PainterTalking : MonoBehaviour {
	
	public GameObject talkPlane;
	public GameObject painterTalk;
	public int painterNumber;
	public UILabel painterTalkLabel;
	public UISetting uiSetting;
	public GameNumber gameNumber;
	
	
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
			// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
			if (painterNumber == 5) painterNumber--;
			talkPlane.SetActive(false);
			PainterNoTalk();
		}
	}
	
	void Update(){//对话条件
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J)&& painterNumber==0){
				PainterTalk();
				painterNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==1){
				PainterTalk();
				painterTalkLabel.text="但感觉最近视力有点下降了，用眼疲劳啊。";
				painterNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==2){
				PainterTalk();
				painterTalkLabel.text="听说灵芝和枇杷叶搭配，能滋补滋补，敢问您有配方吗？";
				painterNumber+=1;						
			}	
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==3){
				PainterTalk();
				painterTalkLabel.text="我需要3份灵芝和4份枇杷叶，定重谢。";					
				painterNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==4){
				// Both counts must hold at once: with 3 countA but only 3 countB, no offer is
				// made, and the next J repeats the request line.
				if(gameNumber.countA>=3 && gameNumber.countB>=4)
				{
					uiSetting.OpenDeal();
					uiSetting.UIDealLabel.text="3份灵芝和4份枇杷叶交换3份白芍,是否交易？";
					painterTalkLabel.text="我这有3份白芍可以与你交换。";
					painterNumber+=1;
				}
				else{
					PainterNoTalk();
					painterNumber-=1;}
			}
			else if(painterNumber==5){
				if(Input.GetKeyDown(KeyCode.J)){
					PainterTalk();
					DealOK();}
				else if(Input.GetKeyDown(KeyCode.Space)){
					PainterTalk();
					DealNO();
				}
			}
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==6){
				PainterTalk();
				painterTalkLabel.text="感谢您的帮助，需要画像的话给您八折。";
				painterNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==8){
				PainterNoTalk();
				painterTalkLabel.text="请您一定要帮帮我。";
				// A refusal (5 + 3 = 8) returns to 3, so the request and the stock check come
				// round again.
				painterNumber=3;
			}
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==20){
				PainterTalk();
				painterTalkLabel.text="有毒啊，咳咳，快去救公主啊！";
				painterNumber+=1;	
				
			}
			else if(Input.GetKeyDown(KeyCode.J)&& painterNumber==30){
				PainterTalk();
				painterTalkLabel.text="不会美工的策划不是好程序员！";
				painterNumber+=1;
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				PainterNoTalk();
				painterNumber-=1;
			}
		}}
	
	public void PainterTalk(){
		if (talkPlane.active)
			painterTalk.SetActive (true);}
	
	public void PainterNoTalk(){
		painterTalk.SetActive (false);
		// Hiding the dialogue also closes the trade panel.
		uiSetting.CloseDeal();
	}
	
	public void UIPainterTalk(){
		// A separate if, so one call from 0 also runs the state-1 text and ends at 2.
		if (painterNumber==0) {
			painterNumber+=1;
		}
		
		if (painterNumber==1) {
			painterTalkLabel.text="但感觉最近视力有点下降了，用眼疲劳啊。";
			painterNumber+=1;
		}
		else if(painterNumber==2){
			painterTalkLabel.text="听说灵芝和枇杷叶搭配，能滋补滋补，敢问您有配方吗？";
			painterNumber+=1;}
		else if (painterNumber==3) {
			painterTalkLabel.text="我需要3份灵芝和4份枇杷叶，定重谢。";					
			painterNumber+=1;
		}
		else if (painterNumber==4) {
			if(gameNumber.countA>=3 && gameNumber.countB>=4)
			{
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text="3份灵芝和4份枇杷叶交换3份白芍,是否交易？";
				painterTalkLabel.text="我这有3份白芍可以与你交换。";
				painterNumber+=1;
			}
			else{
				PainterNoTalk();
				painterNumber-=1;}
		}
		else if(painterNumber==5){
			// This path does not trade in state 5; it returns to 4, so the next call rechecks the
			// stock and reopens the offer.
			PainterTalk();
			painterNumber-=1;
		}
		
		else if(painterNumber==6){
			PainterTalk();
			painterTalkLabel.text="感谢您的帮助，需要画像的话给您八折。";
			painterNumber+=1;
		}
		else if(painterNumber==8){
			PainterNoTalk();
			painterTalkLabel.text="请您一定要帮帮我。";
			painterNumber=3;
		}
		else if(painterNumber==20){
			PainterTalk();
			painterTalkLabel.text="有毒啊，咳咳，快去救公主啊！";
			painterNumber+=1;	
			
		}
		
		else if(painterNumber==30){
			PainterTalk();
			painterTalkLabel.text="不会美工的策划不是好程序员！";
			// State 30 is held, so each call repeats this line.
			painterNumber=30;		
			
		}
		
		else{
			PainterNoTalk();
			painterNumber-=1;
		}}
	
	public void DealOK(){
		// The stock is not tested again here; countA 5, countB 4 and countC 0 become 2, 0 and 3.
		if (talkPlane.active)
		{		gameNumber.countA-=3;
			gameNumber.countB-=4;
			gameNumber.countC+=3;
			painterTalkLabel.text="感谢您的帮助，需要画像的话给您八折。";
			// Incremented, so the state becomes 6 only when called from 5.
			painterNumber+=1;
			uiSetting.CloseDeal();
		}}
	
	public void DealNO(){
		if (talkPlane.active)
		{
			uiSetting.CloseDeal();
			painterTalkLabel.text="请您一定要帮帮我。";
			// From 5 this gives 8, whose next J returns the dialogue to 3.
			painterNumber+=3;
			
		}}
}	        
