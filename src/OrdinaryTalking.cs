/*
 * Runs one NPC's dialogue and crystal trade as a state machine held in ordinaryNumber. The state
 * advances on J presses in Update while the player is inside the trigger, or on calls to
 * UIOrdinaryTalk. States 0 to 3 show the pitch. At state 3, having at least 30 gameNumber.count01
 * opens the trade panel through uiSetting and moves to 4; otherwise the dialogue hides and steps
 * back to 2. In state 4, J or DealOK completes the trade, and Space or DealNO declines it. States
 * 20 and 30 each hold one line and are not reached from the other states here.
 */
using UnityEngine;

public class OrdinaryTalking : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject ordinaryTalk;
	/// <summary>
	/// Dialogue state shared by Update, UIOrdinaryTalk, DealOK, DealNO and OnTriggerExit; it is
	/// public, so its starting value can come from the Inspector.
	/// </summary>
	public int ordinaryNumber;
	public UILabel ordinaryTalkLabel;
	public UISetting uiSetting;
	public GameNumber gameNumber;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e){//进入区域
	if (e.gameObject.tag == "Player") {
						playerIn = true;
						// OrdinaryTalk, DealOK and DealNO test this panel, so they act only while
						// it is up.
						talkPlane.SetActive(true);
				}
	}
	
	void OnTriggerExit(Collider a){//脱离区域
		if (a.gameObject.tag == "Player") {
						playerIn = false;
						// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
						if (ordinaryNumber == 4) ordinaryNumber--;
						talkPlane.SetActive(false);
						OrdinaryNoTalk();
				}
		}

	void Update(){//对话条件
		if (playerIn) {
		// Each branch checks GetKeyDown, so one J press moves at most one step.
		if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==0){
			// State 0 shows the dialogue without touching the label, so the first line is whatever
			// text the label already holds.
			OrdinaryTalk();
			ordinaryNumber+=1;
					}
		else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==1){
			OrdinaryTalk();
			ordinaryTalkLabel.text="你不信我？我玲兰的名号，此地谁不认识。";
			ordinaryNumber+=1;
					}
		else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==2){
			OrdinaryTalk();
			ordinaryTalkLabel.text="五份82年的白芍，祖传保密配方，只要30水晶。";
			ordinaryNumber+=1;						
					}	
		else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==3){
			// Exactly 30 is enough; at 29 the else below runs instead.
			if(gameNumber.count01>=30)
			{
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text="30水晶交换5份白芍,是否交易？";
				ordinaryTalkLabel.text="您买不了吃亏，买不了上当。";
					ordinaryNumber+=1;
					}
			else{
					OrdinaryNoTalk();
					// Stepping back to 2 means the next J repeats the price line and comes back to
					// this check.
					ordinaryNumber-=1;}
					}
		else if(ordinaryNumber==4){
			if(Input.GetKeyDown(KeyCode.J)){
				OrdinaryTalk();
				DealOK();}
			else if(Input.GetKeyDown(KeyCode.Space)){
				OrdinaryTalk();
				DealNO();
			}
					}
		else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==5){
			OrdinaryTalk();
			ordinaryTalkLabel.text="跟您交易真是令人愉快。";
			ordinaryNumber+=1;
					}	
		else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==7){
			OrdinaryNoTalk();
			ordinaryTalkLabel.text="请您认真考虑一下再做决定。";
					// A refusal (4 + 3 = 7) lands here and resets to 2, so the offer can be made
					// again.
					ordinaryNumber=2;

					}
		else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==20){
			OrdinaryTalk();
			ordinaryTalkLabel.text="救命啊，快跑啊!";
			ordinaryNumber+=1;	
			
					}
		else if(Input.GetKeyDown(KeyCode.J)&& ordinaryNumber==30){
			OrdinaryTalk();
			ordinaryTalkLabel.text="这是我玲兰的地盘!";
			ordinaryNumber+=1;
					}
		else if(Input.GetKeyDown(KeyCode.J)){
					OrdinaryNoTalk();
					ordinaryNumber-=1;
				}
	       }}

		public void OrdinaryTalk(){//对话显示
		if (talkPlane.active)
		ordinaryTalk.SetActive (true);}

		public void OrdinaryNoTalk(){//对话消失
		ordinaryTalk.SetActive (false);
		 // Hiding the dialogue also cancels any open trade panel.
		 uiSetting.CloseDeal();
		}

		/// <summary>
		/// Steps the same states as a J press, but without the playerIn check and without showing
		/// the dialogue for states 1 to 3.
		/// </summary>
		public void UIOrdinaryTalk(){
		// A separate if, so one call from 0 falls through to the state-1 text and ends at 2.
		if (ordinaryNumber==0) {
			ordinaryNumber+=1;
				}

		if (ordinaryNumber==1) {
			ordinaryTalkLabel.text="你不信我？我玲兰的名号，此地谁不认识。";
			ordinaryNumber+=1;
				}
		else if(ordinaryNumber==2){
			ordinaryTalkLabel.text="五份82年的白芍，祖传保密配方，只要30水晶。";
				ordinaryNumber+=1;}
		else if (ordinaryNumber==3) {
			if(gameNumber.count01>=30)
			{
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text="30水晶交换5份白芍,是否交易？";
				ordinaryTalkLabel.text="您买不了吃亏，买不了上当。";
				ordinaryNumber+=1;
					}
			else{
					OrdinaryNoTalk();
					ordinaryNumber-=1;}
				}
		else if(ordinaryNumber==4){
			// This path does not trade in state 4; it returns to 3, so the next call rechecks
			// count01 and reopens the offer.
			OrdinaryTalk();
			ordinaryNumber-=1;
		}
		else if(ordinaryNumber==5){
			OrdinaryTalk();
			ordinaryTalkLabel.text="跟您交易真是令人愉快。";
			ordinaryNumber+=1;
				}	
		else if(ordinaryNumber==7){
			OrdinaryNoTalk();
				ordinaryTalkLabel.text="请您认真考虑一下再做决定。";
				ordinaryNumber=2;
				}

		else if(ordinaryNumber==20){
			OrdinaryTalk();
			ordinaryTalkLabel.text="救命啊，快跑啊!";
			ordinaryNumber+=1;	
			
				}

		else if(ordinaryNumber==30){
			OrdinaryTalk();
				ordinaryTalkLabel.text="这是我玲兰的地盘!";
				// State 30 stays fixed, so every tap there shows this line again.
				ordinaryNumber=30;		
					
				}

		else{
				OrdinaryNoTalk();
				ordinaryNumber-=1;
			}}

	/// <summary>
	/// Accepting moves the state to 5 and trades 30 crystals for 5 countC. Outside the area nothing
	/// changes.
	/// </summary>
	public void DealOK(){
		// The stock is not tested again here; with count01 at 45 and countC at 0, accepting leaves
		// 15 and 5.
		if (talkPlane.active)
		{		gameNumber.count01-=30;
				gameNumber.countC+=5;
				ordinaryTalkLabel.text="跟您交易真是令人愉快。";
				// Incremented rather than set, so the state becomes 5 only when called from 4.
				ordinaryNumber+=1;
				uiSetting.CloseDeal();
			}}

	public void DealNO(){
		if (talkPlane.active)
		{
				uiSetting.CloseDeal();
				ordinaryTalkLabel.text="请您认真考虑一下再做决定。";
					// From 4 this gives 7, whose next J sends the dialogue back to 2.
					ordinaryNumber+=3;
					
				}}}	                   
