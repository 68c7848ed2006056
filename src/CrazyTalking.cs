/*
 * Runs a trader's dialogue as a step counter, crazyNumber, moved by J in Update while the player
 * is in the trigger, or by UICrazyTalk. Steps 0 to 3 are lines. Step 4 opens uiSetting's deal
 * panel only when gameNumber holds at least 5 each of countD and countA. At step 5, J accepts
 * through DealOK and Space refuses through DealNO. Leaving the trigger hides the bubble and the
 * deal panel through CrazyNoTalk.
 */
using UnityEngine;

public class CrazyTalking : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject crazyTalk;
	public int crazyNumber;
	public UILabel crazyTalkLabel;
	public UISetting uiSetting;
	public GameNumber gameNumber;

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
			// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
			if (crazyNumber == 5) crazyNumber--;
			talkPlane.SetActive(false);
			CrazyNoTalk();
		}
	}
	
	void Update(){
		if(playerIn){
			if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 0){
				CrazyTalk();
				crazyNumber ++;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 1){
				CrazyTalk();
				crazyTalkLabel.text = "我可是城里人，我哥哥在花园城可是首席炼药师。";
				crazyNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 2){
				CrazyTalk();
				crazyTalkLabel.text = "你问我是干嘛的？我是出来找药材的啊。";
				crazyNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 3){
				CrazyTalk();
				crazyTalkLabel.text = "你有金银花和灵芝吗，我可以和你交换。";
				crazyNumber ++;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 4){
				if(gameNumber.countD >= 5 && gameNumber.countA >= 5){
					uiSetting.OpenDeal();
					uiSetting.UIDealLabel.text = "5份灵芝和5份金银花交换4份百合,是否交易？";
					crazyTalkLabel.text = "我这有4份百合可以与你交换。";
					crazyNumber ++;
				}
				else{
					CrazyNoTalk();
					crazyNumber --;
				}
				
			}
			else if(crazyNumber == 5){
				if(Input.GetKeyDown(KeyCode.J)){
					CrazyTalk();
					DealOK();
				}
				else if(Input.GetKeyDown(KeyCode.Space)){
					CrazyTalk();
					DealNO();
				}
				
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 6){
				CrazyTalk();
				crazyTalkLabel.text = "我要把药材上交给国家！";
				crazyNumber ++;	
			}  
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 8){
				CrazyNoTalk();
				crazyTalkLabel.text = "爱丽丝加油，红心王后要统治世界了。";
				crazyNumber =3;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 20){
				CrazyTalk();
				crazyTalkLabel.text = "世界大乱了，快去救爱丽丝!";
				crazyNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 30){
				CrazyTalk();
				crazyTalkLabel.text = "我喜欢在这世界里到处逛逛。";
				crazyNumber ++;	
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				CrazyNoTalk();
				crazyNumber --;
			}
		}
	}
	
	public void CrazyTalk(){
		if(talkPlane.active){
			crazyTalk.SetActive(true);	
		}
	}
	
	public void CrazyNoTalk(){
		// Closing the talk also closes the deal panel, so leaving the trigger or pressing J at an
		// unmatched step hides both.
		crazyTalk.SetActive(false);
		uiSetting.CloseDeal();
	}
	
	/// <summary>
	/// Runs the same steps as Update without the key or trigger check. At 5 it neither accepts nor
	/// refuses; it steps back to 4, so the next call checks the stock and reopens the offer. Step
	/// 30 stays at 30.
	/// </summary>
	public void UICrazyTalk(){
		if(crazyNumber ==0){
			crazyNumber ++;
		}
		if(crazyNumber == 1){
			crazyTalkLabel.text = "我可是城里人，我哥哥在花园城可是首席炼药师。";
			crazyNumber ++;	
		}
		
		else if(crazyNumber == 2){
			crazyTalkLabel.text = "你问我是干嘛的？我是出来找药材的啊。";
			crazyNumber ++;	
		}
		
		else if(crazyNumber == 3){
			crazyTalkLabel.text = "你有金银花和灵芝吗，我可以和你交换。";
			crazyNumber ++;
		}
		
		else if(crazyNumber == 4){
			if(gameNumber.countD >= 5 && gameNumber.countA >= 5){
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text = "5份灵芝和5份金银花交换4份百合,是否交易？";
				crazyTalkLabel.text = "我这有4份百合可以与你交换。";
				crazyNumber ++;
			}
			else{
				CrazyNoTalk();
				crazyNumber --;
			}
			
		}
		else if(crazyNumber == 5){
			CrazyTalk();
			crazyNumber --;
		}
		
		else if(crazyNumber == 6){
			CrazyTalk();
			crazyTalkLabel.text = "我要把药材上交给国家！";
			crazyNumber ++;	
		}  
		
		else if(crazyNumber == 8){
			CrazyNoTalk();
			crazyTalkLabel.text = "爱丽丝加油，红心王后要统治世界了。";
			crazyNumber =3;
		}
		
		else if(crazyNumber == 20){
			CrazyTalk();
			crazyTalkLabel.text = "世界大乱了，快去救爱丽丝!";
			crazyNumber ++;	
		}
		
		else if(crazyNumber == 30){
			CrazyTalk();
			crazyTalkLabel.text = "我喜欢在这世界里到处逛逛。";
			crazyNumber = 30;				
		}
		else{
			CrazyNoTalk();
			crazyNumber --;
		}
		
	}
	
	/// <summary>
	/// Does nothing unless talkPlane is active. It trades 5 countA and 5 countD for 4 countE and
	/// moves to step 6, without checking the stock again. For example, A 7, D 5, E 0 becomes A 2, D
	/// 0, E 4.
	/// </summary>
	public void DealOK(){
		if(talkPlane.active){
			gameNumber.countA -= 5;
			gameNumber.countD -= 5;
			gameNumber.countE += 4;
			crazyTalkLabel.text = "我要把药材上交给国家！";
			crazyNumber ++;
			uiSetting.CloseDeal();
		}
	}
	public void DealNO(){
		if(talkPlane.active){
			uiSetting.CloseDeal();
			crazyTalkLabel.text = "爱丽丝加油，红心王后要统治世界了。";
			// 5 + 3 gives step 8, which then sends the talk back to 3.
			crazyNumber +=3;
		}
	}
	
}
