using UnityEngine;

public class MaidTalking : MonoBehaviour {

	public  GameObject talkPlane;//对话的范围
	public  GameObject maidTalk;//Maid对话框的UI
	public  int maidNumber;//对话编号
	public  UILabel maidTalkLabel;//对话文本；
	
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
				maidTalkLabel.text = "公主得了重病，我很担心她，特地来帮她寻找药材。";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 2){
				MaidTalk();
				maidTalkLabel.text = "城里的高帽子大人是一位一等一的炼药好手。";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 3){
				MaidTalk();
				maidTalkLabel.text = "他弟弟在外游历，他在城里工作，往北走就能找到他。";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 4){
				MaidTalk();
				maidTalkLabel.text = "收集足够多的草药后，他能帮你炼成更高级的草药。";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 20 ){
				MaidTalk();
				maidTalkLabel.text = "好可怕啊，快去救公主啊。";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) && maidNumber == 30){
				MaidTalk();
				maidTalkLabel.text = "你知道吗，山药也是种药材，能益气补脾，有助消化。";
				maidNumber += 1;
			}
			
			
			else if(Input.GetKeyDown(KeyCode.J) ){
				MaidNoTalk();
				maidNumber -= 1;
			}
		}
	}
	
	public void MaidTalk(){
		// The box opens only while talkPlane is active, which OnTriggerEnter sets and
		// OnTriggerExit clears.
		if (talkPlane.active ) {
			maidTalk.SetActive (true);
		}
	}
	

	
	public void MaidNoTalk(){
		maidTalk.SetActive (false);
	}
	
	
	
	
	public void UIMaidTalk(){
		// This is not an else, so a click at 0 moves to 1 and falls straight into the line-1
		// branch, leaving the state at 2.
		if(maidNumber == 0){
			maidNumber += 1;
		}
		
		
		if(maidNumber == 1){
			
			maidTalkLabel.text = "公主得了重病，我很担心她，特地来帮她寻找药材。";
			maidNumber += 1;
		}
		else if(maidNumber == 2){
			
			maidTalkLabel.text = "城里的高帽子大人是一位一等一的炼药好手。";
			maidNumber += 1;
		}
		else if(maidNumber == 3){

			maidTalkLabel.text = "他弟弟在外游历，他在城里工作，往北走就能找到他。";
			maidNumber += 1;
		}
		else if(maidNumber == 4){

			maidTalkLabel.text = "收集足够多的草药后，他能帮你炼成更高级的草药。";
			maidNumber += 1;
		}
		else if(maidNumber == 20){
			MaidTalk();
			maidTalkLabel.text = "好可怕啊，快去救公主啊。";
			maidNumber += 1;
		}
		else if(maidNumber == 30){
			MaidTalk();
			maidTalkLabel.text = "你知道吗，山药也是种药材，能益气补脾，有助消化。";
			// The state stays at 30, so every click repeats this line instead of alternating as
			// Update does.
			maidNumber = 30;
		}
		else {
			MaidNoTalk();
			maidNumber -=1;
		}
		
	}
}
