/*
 * Runs an NPC dialogue, stepped by wizardNumber, that ends in a trade of 30 count01 for 3 countE
 * on gameNumber. Entering and leaving the trigger set playerIn and show or hide the talk panel,
 * and Update moves on one step per J press. At step 3 it opens the deal window through uiSetting
 * only if count01 is at least 30. At step 4, J accepts through DealOK and Space refuses through
 * DealNO, and each sets a later step that the next J follows. UIWizardTalk walks the same steps
 * when called from the UI.
 */
using UnityEngine;

public class WizardTalking : MonoBehaviour {
	public GameObject talkPlane;
	public GameObject wizardTalk;
	public int wizardNumber=0;
	public UILabel wizardTalkLabel;
	public UISetting uiSetting;
	public GameNumber gameNumber;
	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e){
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			
			talkPlane.SetActive(true);
		}	
	}
	void OnTriggerExit(Collider a){
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
			if (wizardNumber == 4) wizardNumber--;
			talkPlane.SetActive(false);
			
			WizardNoTalk();
		}	
	}


	void Update(){
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==0){
				WizardTalk();
				
				wizardNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==1){
				WizardTalk();
				wizardTalkLabel.text="哦，我看到你有很多水晶，我这有3份百合，你需要吗？";
				
				wizardNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==2){
				WizardTalk();			
				wizardTalkLabel.text="我愿意用3份百合换30个水晶。";
				wizardNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==3){
				// With less than 30, the step falls back to 2, so the next J repeats the price
				// line and the check. With 30 or more, the deal window opens and the dialogue
				// waits at 4.
				if(gameNumber.count01>=30){
				WizardTalk();			
						uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text="30份水晶交换3份百合,是否交易？";
				wizardTalkLabel.text="走过路过不要错过了啊。 ";
				wizardNumber++;
				}
				else{
					WizardNoTalk();
					wizardTalkLabel.text="我愿意用3份百合换30个水晶。";
					wizardNumber--;
				}


			}

			else if(wizardNumber==4){
				if(Input.GetKeyDown(KeyCode.J)){
					WizardTalk();
					DealOK();
				}
				else if(Input.GetKeyDown(KeyCode.Space)){
					WizardTalk();
					DealNO();
				}
				}

			else if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==5){
				WizardTalk();			
				wizardTalkLabel.text="这是一个明智的决定。";
				wizardNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==7){
				WizardNoTalk();		
				wizardTalkLabel.text="我的魔法会把你撕成碎片!";
				wizardNumber=2;
			}


			
			else if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==20){
				WizardTalk();
				wizardTalkLabel.text="这番景象，好可怕！";
				wizardNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&wizardNumber==30){
				WizardTalk();
				wizardTalkLabel.text="你愿意用三个。。。哇，你好有钱！";
				wizardNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				WizardNoTalk();
				
				wizardNumber--;
			}
		}	
	}
	public void WizardTalk(){
		if (talkPlane.active) {
			wizardTalk.SetActive(true);
		}
	}
	public void WizardNoTalk(){
		wizardTalk.SetActive(false);
		// Hiding the bubble also closes the deal window, so every path that ends the talk drops a
		// pending trade.
		uiSetting.CloseDeal();
	}

	public void UIWizardTalk(){
		if(wizardNumber==0){
			wizardNumber++;
		}
		if(wizardNumber==1){
			wizardTalkLabel.text="哦，我看到你有很多水晶，我这有3份百合，你需要吗？";
			wizardNumber++;
		}
		else if(wizardNumber==2){

			wizardTalkLabel.text="我愿意用3份百合换30个水晶";
			wizardNumber++;
		}
		else if(wizardNumber==3){
			if(gameNumber.count01>=30){

				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text="30份水晶交换3份百合,是否交易？";
				wizardTalkLabel.text="走过路过不要错过了啊。 ";
				wizardNumber++;
			}
			else{
				WizardNoTalk();
				wizardNumber--;
			}
		}
		else if(wizardNumber==4){
			if(Input.GetKeyDown(KeyCode.J)){
				DealOK();
			}
			else if(Input.GetKeyDown(KeyCode.Space)){
				DealNO();
			}
		}

		else if(wizardNumber==5){
			uiSetting.CloseDeal();
			wizardTalkLabel.text="这是一个明智的决定。";
			wizardNumber++;
		}
		else if(wizardNumber==7){
			WizardNoTalk();		
			wizardTalkLabel.text="我的魔法会把你撕成碎片!";
			wizardNumber=2;
		}
		else if(wizardNumber==20){
			WizardTalk();
			wizardTalkLabel.text="这番景象，好可怕！";
			wizardNumber++;
		}
		else if(wizardNumber==30){
			WizardTalk();		
			wizardTalkLabel.text="你愿意用三个。。。哇，你好有钱！";
			wizardNumber=30;
		}
		else{
			WizardNoTalk();		
			wizardNumber--;
		}
	}
	public void DealOK(){
		if (talkPlane.active) {
			// For example, count01 45 becomes 15 and countE 0 becomes 3. Setting wizardNumber to 5
			// makes the next J give the closing line.
			gameNumber.count01=gameNumber.count01-30;
			gameNumber.countE=gameNumber.countE+3;
			wizardTalkLabel.text="这是一个明智的决定。";
			wizardNumber=5;
			uiSetting.CloseDeal();
		}
	}
	public void DealNO(){
		if (talkPlane.active) {
			uiSetting.CloseDeal();
			wizardTalkLabel.text="我的魔法会把你撕成碎片!";
			wizardNumber=7;
		}	
	}
}
