/*
 * Runs the guide NPC. Its dialogue, stepped by zeusNumber, gives 10 count01 once, waits on
 * judge.judgeNumber, and then opens a crafting panel (zuesDeal). In that panel, two recipes turn
 * materials on the GameNumber reference into countG and countH. Entering and leaving the trigger
 * set playerIn and show or hide the talk panel, and leaving also closes the crafting panel. Update
 * moves on per J press, while UIZeusTalk walks the same steps for a UI call and also sets the
 * recipe buttons when the panel opens. ZeusDeal1 and ZeusDeal2 count successful crafts and cap
 * each recipe at 12.
 */
using UnityEngine;

public class ZeusTalking : MonoBehaviour {
	public GameObject talkPlane;
	public GameObject zeusTalk;
	public int zeusNumber=0;

	public UILabel zeusTalkLabel;
	public GameNumber count01;
	public Talking judge;
	public AudioPlay audioPlay;
	public AudioPlay clickAudio;
	public GameObject zuesDeal;

	public int dealCount1;
	public int dealCount2;
	public GameObject dealButton1;
	public GameObject dealButton2;
	public GameObject dealNoButton1;
	public GameObject dealNoButton2;
	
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
			talkPlane.SetActive(false);

			ZeusNoTalk();
			CloseDeal();
		}	
	}
	
	
	void Update(){
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==0){
				ZeusTalk();

				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==1){
				ZeusTalk();
				zeusTalkLabel.text="这本是一个和平的世界，真可惜你来的不是时候，现在好多地方都在闹瘟疫";

				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==2){
				ZeusTalk();
				zeusTalkLabel.text="我给你指个路吧，北边是一片小森林和山脉，有许多水晶和药材";
				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==3){
				ZeusTalk();
				zeusTalkLabel.text="西南边有一片黑森林，里面危险与机遇并存";
				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==4){
				ZeusTalk();
				zeusTalkLabel.text="东南方便是花园城，可惜已经没有以前热闹了";
				zeusNumber++;
			}


			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==5){
				ZeusTalk();
				zeusTalkLabel.text="国王塔也被封闭了，不然你真该上去看看";
				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==6){
				ZeusTalk();
				zeusTalkLabel.text="高耸如云的国王塔真是这个世界的奇迹";
				zeusNumber++;
			}

			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==7){
				// The counter moves on to 8, and none of the later steps in this class lead back
				// to 7, so the gift below is given once.
				ZeusTalk();
				zeusTalkLabel.text="听我说了那么多，这些水晶送给你吧。路上小心，随时欢迎回来";
				zeusNumber++;
				ZeusGive();
			}

			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==8){
				ZeusTalk();
				zeusTalkLabel.text="高耸如云的国王塔真是这个世界的奇迹";
				// Below 9, the counter goes to 9, which has no branch, so the next J hides the
				// bubble and returns to 8. The line repeats until judgeNumber reaches 9, and then
				// the dialogue moves to 10.
				if(judge.judgeNumber>=9){
					zeusNumber=10;
				}
				else{
					zeusNumber++;
				}
			}
				
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==10){
				ZeusTalk();
				zeusTalkLabel.text="你闯祸了，快去找村长吧。";
				zeusNumber++;

			}
			
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==12){
				ZeusTalk();
				zeusTalkLabel.text="你现在需要更高级的药材去拯救公主。";
				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==13){
				ZeusTalk();
				zeusTalkLabel.text="我来教你一些炼药的方法。";
				zeusNumber++;
				OpenDeal();
			}
			
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==14){
				ZeusTalk();
				zeusTalkLabel.text="花园城还有位更高级的炼药师。";
				CloseDeal();
				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==15){
				ZeusNoTalk();
				zeusTalkLabel.text="花园城还有位更高级的炼药师。";
				zeusNumber=12;
			}
			
			
			
			
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==20){
				ZeusTalk();
				zeusTalkLabel.text="好恐怖啊，快去救公主吧！";
				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&zeusNumber==30){
				ZeusTalk();
				zeusTalkLabel.text="游戏通关，活着真好。";
				zeusNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				ZeusNoTalk();
				
				zeusNumber--;
			}
		}	
	}
	public void ZeusTalk(){
		if (talkPlane.active) {
			zeusTalk.SetActive(true);
		}
	}
	public void ZeusNoTalk(){
		zeusTalk.SetActive(false);
		// Hiding the bubble also hides the crafting panel, so both the catch-all and step 15 close
		// it.
		zuesDeal.SetActive(false);
	}

	public void OpenDeal(){
		zuesDeal.SetActive(true);
	}
	public void CloseDeal(){
		zuesDeal.SetActive(false);
	}


	public void UIZeusTalk(){
		if(zeusNumber==0){
			zeusNumber++;
		}
		if(zeusNumber==1){
			zeusTalkLabel.text="这本是一个和平的世界，真可惜你来的不是时候，现在好多地方都在闹瘟疫";
			zeusNumber++;
		}
		else if(zeusNumber==2){
			zeusTalkLabel.text="我给你指个路吧，北边是一片小森林和山脉，有许多水晶和药材";
			zeusNumber++;
		}
		else if(zeusNumber==3){
			zeusTalkLabel.text="西南边有一片黑森林，里面危险与机遇并存";
			zeusNumber++;
		}
		else if(zeusNumber==4){
			zeusTalkLabel.text="东南方便是花园城，可惜已经没有以前热闹了";
			zeusNumber++;
		}
		
		
		else if(zeusNumber==5){
			zeusTalkLabel.text="国王塔也被封闭了，不然你真该上去看看";
			zeusNumber++;
		}
		else if(zeusNumber==6){
			zeusTalkLabel.text="高耸如云的国王塔真是这个世界的奇迹";
			zeusNumber++;
		}
		
		else if(zeusNumber==7){
			zeusTalkLabel.text="听我说了那么多，这些水晶送给你吧。路上小心，随时欢迎回来";
			zeusNumber++;
			ZeusGive();
		}
		
		else if(zeusNumber==8){
			ZeusTalk();
			zeusTalkLabel.text="高耸如云的国王塔真是这个世界的奇迹";
			if(judge.judgeNumber>=9){
				zeusNumber=10;
			}
			else{
				zeusNumber++;
			}
		}
		
		else if(zeusNumber==10){
			ZeusTalk();
			zeusTalkLabel.text="你闯祸了，快去找村长吧。";
			zeusNumber++;
		}
		else if(zeusNumber==12){
			ZeusTalk();
			zeusTalkLabel.text="你现在需要更高级的药材去拯救公主。";
			zeusNumber++;

		}
		else if(zeusNumber==13){
			ZeusTalk();
			zeusTalkLabel.text="我来教你一些炼药的方法。";
			zeusNumber++;
			OpenDeal();
			// Each time the panel opens, this path reapplies the cap, so recipes that have reached
			// 12 crafts show their disabled buttons. The buttons otherwise keep the state that the
			// deal methods left them in.
			if(dealCount1>=12){
				dealButton1.SetActive(false);
				dealNoButton1.SetActive(true);

			}
			if(dealCount2>=12){
				dealButton2.SetActive(false);
				dealNoButton2.SetActive(true);

			}
		}
		
		else if(zeusNumber==14){
			ZeusTalk();
			zeusTalkLabel.text="花园城还有位更高级的炼药师。";
			CloseDeal();
			zeusNumber++;
		}
		else if(zeusNumber==15){
			ZeusNoTalk();
			zeusTalkLabel.text="花园城还有位更高级的炼药师。";
			zeusNumber=12;
		}
		
		
		
		
		else if(zeusNumber==20){
			ZeusTalk();
			zeusTalkLabel.text="好恐怖啊，快去救公主吧！";
			zeusNumber++;
		}
		else if(zeusNumber==30){
			ZeusTalk();
			zeusTalkLabel.text="游戏通关，活着真好。";
			zeusNumber=30;
		}
		else{
			ZeusNoTalk();
			
			zeusNumber--;
		}
	}
	private void ZeusGive(){
		
		// Adds 10 to count01 and plays the success sound. It is called only from step 7.
		count01.count01=count01.count01+10;
		audioPlay.AudioPlaying();
	}

	public void ZeusDeal1(){
		// Uses 4 countA, 3 countB and 2 countD to make 1 countG. For example, A 5, B 3 and D 2
		// become A 1, B 0 and D 0. The twelfth success swaps the craft button for its disabled
		// one. If materials run short, it plays the click sound and shows the shortage line, and
		// no counts change.
		if(count01.countA>=4&&count01.countB>=3&&count01.countD>=2){
			count01.countA=count01.countA-4;
			count01.countB=count01.countB-3;
			count01.countD=count01.countD-2;
			count01.countG=count01.countG+1;
			dealCount1=dealCount1+1;
			audioPlay.AudioPlaying();

			if(dealCount1>=12){
				dealButton1.SetActive(false);
				dealNoButton1.SetActive(true);
				zeusTalkLabel.text="这么多当归已经足够了。";

			}
		}
		else{
			clickAudio.AudioPlaying();
			zeusTalkLabel.text="材料不足。";
		}
			
	}
	
	public void ZeusDeal2(){
		// Follows the same pattern, using 4 countC, 2 countD and 3 countF to make 1 countH. Both
		// recipes draw on countD, so crafting one can leave too little for the other.
		if(count01.countC>=4&&count01.countD>=2&&count01.countF>=3){
			count01.countC=count01.countC-4;
			count01.countD=count01.countD-2;
			count01.countF=count01.countF-3;
			count01.countH=count01.countH+1;
			dealCount2=dealCount2+1;
			audioPlay.AudioPlaying();

			if(dealCount2>=12){
				dealButton2.SetActive(false);
				dealNoButton2.SetActive(true);
				zeusTalkLabel.text="这么多党参已经足够了。";
			}
		}
		else{
			clickAudio.AudioPlaying();
			zeusTalkLabel.text="材料不足。";
		}
	
	}


}
