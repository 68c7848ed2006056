/*
 * Runs an NPC conversation as a numbered state machine in pinkIdolNumber. A trigger tracks whether
 * the player is near; Update advances one step per J press, and UIPinkIdolTalk advances the same
 * steps without a key check. At step 4 the flower count in GameNumber gates a trade dialog opened
 * through UISetting, which DealOK and DealNO resolve. After a trade, judge.judgeNumber chooses
 * which branch of later lines follows.
 */
using UnityEngine;
using UnityEngine.UI;

public class PinkIdolTalking : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject pinkIdolTalk;
	/// <summary>
	/// Current dialogue step. OnTriggerExit, DealOK and DealNO also write it, and both Update and
	/// UIPinkIdolTalk branch on it.
	/// </summary>
	public int pinkIdolNumber=0;
	public UILabel pinkIdolTalkLabel;
	public UISetting uiSetting;
	public GameNumber gameNumber;
	public Talking judge;
	/// <summary>
	/// Rises by one with each accepted trade in DealOK. Step 11 reads it to choose its line.
	/// </summary>
	public int pinkCountNumber;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e)
	{
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			talkPlane.SetActive (true);
		}
	}
	void OnTriggerExit(Collider a)
	{
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
			if (pinkIdolNumber == 5) pinkIdolNumber--;
			talkPlane.SetActive (false);
			PinkIdolNoTalk ();
		}
	}
	void Update(){

		if (playerIn) {
			// Step 0 only shows the bubble, with whatever text the label already holds.
			if (Input.GetKeyDown (KeyCode.J) && pinkIdolNumber == 0) {
				PinkIdolTalk ();
				pinkIdolNumber+=1;
			
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==1){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="听说你要出去，我想不知道外面的花漂不漂亮（脸红）";
				pinkIdolNumber+=1;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==2){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="，，，你，，，能送我一个花环吗？\n（脸红）";
				pinkIdolNumber+=1;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==3){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="不管在外面游历多久，我都会在村子里等你的（脸红）";
				pinkIdolNumber+=1;
			}else if (Input.GetKeyDown (KeyCode.J) && pinkIdolNumber == 4) {
				if (gameNumber.countFlower >= 1) {
					PinkIdolTalk ();
					uiSetting.OpenDeal ();
					uiSetting.UIDealLabel.text = "1份花环交换3份白芍,是否交易？";
					pinkIdolTalkLabel.text = "这个花环。。是送给我的吗？\n（脸红）";
					pinkIdolNumber += 1;
				} else {
					PinkIdolNoTalk ();
					pinkIdolTalkLabel.text = "不管在外面游历多久，我都会在村子里等你的（脸红）";
					pinkIdolNumber-=1;
				}
			} else if(pinkIdolNumber==5){
				if (Input.GetKeyDown (KeyCode.J)) {
					PinkIdolTalk ();
					DealOK ();
				} else if (Input.GetKeyDown (KeyCode.Space)) {
					PinkIdolTalk ();
					DealNO ();
				}
			} else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==6){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="它很漂亮，我好喜欢啊~~\n谢谢你~~（脸红）";
				// judgeNumber picks the next step: 12 goes to 9, 20 goes to 11, and 5 goes to 7,
				// where the fallback makes 7 and 6 alternate.
				if(judge.judgeNumber>=9 && judge.judgeNumber<=15){
					pinkIdolNumber=9;
				}else if(judge.judgeNumber>=16){
					pinkIdolNumber =11;
				}else{
					pinkIdolNumber+=1;
				}

			} else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==8){
				PinkIdolNoTalk ();
				pinkIdolTalkLabel.text="希望你看着它的时候也能想起我。\n（脸红）";
				pinkIdolNumber=3;
			} else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==9){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="你在外面冒险要小心一些，快去找村长吧。";
				pinkIdolNumber+=1;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==11){
				// With a count of 2 or more, neither inner branch runs, so J leaves the step at
				// 11.
				if(pinkCountNumber==0){
					PinkIdolTalk ();
					pinkIdolTalkLabel.text="听说你要出去，我想不知道外面的花漂不漂亮（脸红）";
					pinkIdolNumber=2;
				}else if(pinkCountNumber==1){
					PinkIdolTalk ();
					pinkIdolTalkLabel.text="相传我们村里有位前辈，是一位大将军。";
					pinkIdolNumber+=1;
				}
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==12){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="你也会大有所成的，我相信你。";
				pinkIdolNumber+=1;
			} else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==13){
				PinkIdolNoTalk ();
				pinkIdolTalkLabel.text="相传我们村里有位前辈，是一位大将军。";
				pinkIdolNumber-=2;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==20){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="这里很危险，快离开这里吧。";
				pinkIdolNumber+=1;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==30){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="愿你享受游戏，玩得开心。";
				pinkIdolNumber+=1;
			} else if(Input.GetKeyDown(KeyCode.J)){
				PinkIdolNoTalk ();
				pinkIdolNumber-=1;
			}
		}
	}

	/// <summary>
	/// Does nothing once talkPlane is hidden, which OnTriggerExit does.
	/// </summary>
	public void PinkIdolTalk(){
		if (talkPlane.active) {
			pinkIdolTalk.SetActive (true);
		}
	}

	/// <summary>
	/// Also closes the trade dialog, so leaving the trigger or failing the flower check shuts it as
	/// well.
	/// </summary>
	public void PinkIdolNoTalk(){
		pinkIdolTalk.SetActive (false);
		uiSetting.CloseDeal();
	}

	public void UIPinkIdolTalk(){

		// Step 0 is not a separate call here: it becomes 1, and the step 1 branch below runs in
		// the same call.
		if(pinkIdolNumber==0){
			pinkIdolNumber+=1;
		}
		if(pinkIdolNumber==1){
			pinkIdolTalkLabel.text="听说你要出去，我想不知道外面的花漂不漂亮（脸红）";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==2){
			pinkIdolTalkLabel.text="，，，你，，，能送我一个花环吗？\n（脸红）";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==3){
			pinkIdolTalkLabel.text="不管在外面游历多久，我都会在村子里等你的（脸红）";
			pinkIdolNumber+=1;
		}else if (pinkIdolNumber == 4) {
			if (gameNumber.countFlower >= 1) {
				uiSetting.OpenDeal ();
				uiSetting.UIDealLabel.text = "1份花环交换3份白芍,是否交易？";
				pinkIdolTalkLabel.text = "这个花环。。是送给我的吗？\n（脸红）";
				pinkIdolNumber += 1;
			} else {
				PinkIdolNoTalk ();
				pinkIdolNumber-=1;
			}
		} else if(pinkIdolNumber==5){
			PinkIdolTalk ();
			pinkIdolNumber-=1;
		} else if(pinkIdolNumber==6){
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="它很漂亮，我好喜欢啊~~\n谢谢你~~（脸红）";
			if(judge.judgeNumber>=9 && judge.judgeNumber<=15){
				pinkIdolNumber=9;
			}else if(judge.judgeNumber>=16){
				pinkIdolNumber =11;
			}else{
				pinkIdolNumber+=1;
			}
		
		} else if(pinkIdolNumber==8){
			PinkIdolNoTalk ();
			pinkIdolTalkLabel.text="希望你看着它的时候也能想起我。\n（脸红）";
			pinkIdolNumber=3;
		} else if(pinkIdolNumber==9){
			pinkIdolTalkLabel.text="你在外面冒险要小心一些，快去找村长吧。";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==11){
			if(pinkCountNumber==0){
				pinkIdolTalkLabel.text="听说你要出去，我想不知道外面的花漂不漂亮（脸红）";
				pinkIdolNumber=2;
			}else if(pinkCountNumber==1){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="相传我们村里有位前辈，是一位大将军。";
				pinkIdolNumber+=1;
			}
		}else if(pinkIdolNumber==12){
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="你也会大有所成的，我相信你。";
			pinkIdolNumber+=1;
		} else if(pinkIdolNumber==13){
			PinkIdolNoTalk ();
			pinkIdolTalkLabel.text="相传我们村里有位前辈，是一位大将军。";
			pinkIdolNumber-=2;
		}else if(pinkIdolNumber==20){
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="这里很危险，快离开这里吧。";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==30){
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="愿你享受游戏，玩得开心。";
			pinkIdolNumber=30;
		} else {
			PinkIdolNoTalk ();
			pinkIdolNumber-=1;
		}
	}

	/// <summary>
	/// Acts only while talkPlane is shown. For example, 2 flowers and 0 of countC become 1 and 3,
	/// and step 6 then leads on to the judgeNumber branch.
	/// </summary>
	public void DealOK()
	{
		if (talkPlane.active) {
			gameNumber.countFlower -= 1;
			gameNumber.countC += 3;
			pinkCountNumber+=1;
			pinkIdolTalkLabel.text = "它很漂亮，我好喜欢啊~~\n谢谢你~~（脸红）";
			pinkIdolNumber=6;
			uiSetting.CloseDeal ();
		}
	}

	/// <summary>
	/// Step 8 makes the next J close the bubble and return to step 3, from which the offer comes
	/// round again.
	/// </summary>
	public void DealNO()
	{
		if (talkPlane.active) {
			uiSetting.CloseDeal ();
			pinkIdolTalkLabel.text="希望你看着它的时候也能想起我。\n（脸红）";
			pinkIdolNumber=8;
		}

	}
}
