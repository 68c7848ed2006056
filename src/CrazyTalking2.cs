/*
 * Runs an alchemist's dialogue as a step counter, crazyNumber, moved by J in Update while the
 * player is in the trigger, or by UICrazyTalk. It also offers three recipes on the crazyDeal
 * panel. Step 2 needs at least one each of countG, countH and countI, step 5 activates the samurai
 * object, and step 6 opens the panel. After that, steps 3 to 8 loop. Each of CrazyDeal1 to
 * CrazyDeal3 trades stock in gameNumber, and after two trades swaps its dealButton for the
 * matching dealNoButton.
 */
using UnityEngine;

public class CrazyTalking2 : MonoBehaviour {
	
	public GameObject talkPlane;
	public GameObject crazyTalk;
	public int crazyNumber;
	public UILabel crazyTalkLabel;
	public GameNumber gameNumber;
	public GameObject crazyDeal;
	public GameObject dealButton1;
	public GameObject dealButton2;
	public GameObject dealButton3;
	public GameObject dealNoButton1;
	public GameObject dealNoButton2;
	public GameObject dealNoButton3;
	/// <summary>
	/// Trades made for each recipe. At 2, the matching dealButton is hidden and its dealNoButton is
	/// shown.
	/// </summary>
	public int dealCount1;
	public int dealCount2;
	public int dealCount3;
	public AudioPlay click;
	public AudioPlay deal;
	public GameObject samurai;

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
			CrazyNoTalk();
			CloseDeal();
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
				crazyTalkLabel.text = "等你有了当归、党参、天麻各一份，再来找我吧。";
				crazyNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 2){
				// If any of the three items is missing, the bubble closes and the counter drops to
				// 1, so the next J repeats the step 1 line and checks again.
				if(gameNumber.countG >=1 && gameNumber.countH >=1 && gameNumber.countI >=1){
					CrazyTalk();
					crazyTalkLabel.text = "你是一位很出色的冒险家啊！";
					crazyNumber ++;
				}
				else{
					CrazyNoTalk();
					crazyNumber --;
				}		
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 3){
				CrazyTalk();
				crazyTalkLabel.text = "我能帮你炼制更高级的药材，助你一臂之力。";
				crazyNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 4){
				CrazyTalk();
				crazyTalkLabel.text = "但我的能力也有限，只有大将军才能炼制传说中的神药冬虫夏草。";
				crazyNumber ++;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 5){
				CrazyTalk();
				crazyTalkLabel.text = "他隐居在雨小村，一直镇守着这片大陆。";
				samurai.SetActive(true);
				crazyNumber ++;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 6){
				CrazyTalk();
				crazyTalkLabel.text = "这三种药材通过不同的比例配合，就能制成不同的高级药材。";
				OpenDeal();
				crazyNumber ++;
				// Applies the two-trade limit again each time the panel opens, so a recipe used up
				// earlier keeps its button hidden.
				if(dealCount1 >=2){
					dealButton1.SetActive(false);
					dealNoButton1.SetActive(true);
				}
				if(dealCount2 >=2){
					dealButton2.SetActive(false);
					dealNoButton2.SetActive(true);
				}
				if(dealCount3 >=2){
					dealButton3.SetActive(false);
					dealNoButton3.SetActive(true);
				}					
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 7){
				CrazyTalk();
				crazyTalkLabel.text = "你一定能拯救公主的";
				CloseDeal();
				crazyNumber ++;	
			} 
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 8){
				// Ends the loop by closing the talk and the deal panel and returning to 3. Later J
				// presses replay steps 3 to 7, which opens the panel again.
				CrazyNoTalk();
				crazyTalkLabel.text = "你一定能拯救公主的";
				CloseDeal();
				crazyNumber =3;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && crazyNumber == 30){
				CrazyTalk();
				crazyTalkLabel.text = "感觉全世界的资源都被你收集了。";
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
		crazyTalk.SetActive(false);
		CloseDeal();
	}
	
	/// <summary>
	/// Runs the same steps as Update without the key or trigger check. From 0 the counter is bumped
	/// and step 1 runs in the same call, and step 30 stays at 30.
	/// </summary>
	public void UICrazyTalk(){
		if(crazyNumber ==0){
			crazyNumber ++;
		}
		if(crazyNumber == 1){
			crazyTalkLabel.text = "等你有了当归、党参、天麻各一份，再来找我吧。";
			crazyNumber ++;	
		}	
		else if(crazyNumber == 2){
			if(gameNumber.countG >=1 && gameNumber.countH >=1 && gameNumber.countI >=1){
				CrazyTalk();
				crazyTalkLabel.text = "你是一位很出色的冒险家啊！";
				crazyNumber ++;
			}
			else{
				CrazyNoTalk();
				crazyNumber --;
			}
		}
		else if(crazyNumber == 3){
			CrazyTalk();
			crazyTalkLabel.text = "我能帮你炼制更高级的药材，助你一臂之力。";
			crazyNumber ++;	
		}
		
		else if(crazyNumber == 4){
			CrazyTalk();
			crazyTalkLabel.text = "但我的能力也有限，只有大将军才能炼制传说中的神药冬虫夏草。";
			crazyNumber ++;
		}
		
		else if(crazyNumber == 5){
			CrazyTalk();
			crazyTalkLabel.text = "他隐居在雨小村，一直镇守着这片大陆。";
			samurai.SetActive(true);
			crazyNumber ++;	
		}
		else if(crazyNumber == 6){
			CrazyTalk();
			crazyTalkLabel.text = "这三种药材通过不同的比例配合，就能制成不同的高级药材。";
			OpenDeal();
			crazyNumber ++;				
		}
		
		else if(crazyNumber == 7){
			CrazyTalk();
			crazyTalkLabel.text = "你一定能拯救公主的";
			CloseDeal();
			crazyNumber ++;	
		} 
		
		else if(crazyNumber == 8){
			CrazyNoTalk();
			crazyTalkLabel.text = "你一定能拯救公主的";
			CloseDeal();
			crazyNumber =3;
		}
		
		else if(crazyNumber == 30){
			CrazyTalk();
			crazyTalkLabel.text = "感觉全世界的资源都被你收集了。";
			crazyNumber =30;	
		}
		else{
			CrazyNoTalk();
			crazyNumber --;
		}
	}
	
	
	public void OpenDeal(){
		crazyDeal.SetActive(true);
	}
	public void CloseDeal(){
		crazyDeal.SetActive(false);
	}
	
	/// <summary>
	/// Recipe 1 turns 3 countG and 2 countH into 1 countJ. The method does not check dealCount1;
	/// the limit comes from hiding dealButton1. For example, G 7, H 5 becomes G 4, H 3, J 1 after
	/// the first trade and G 1, H 1, J 2 after the second, which swaps the button and sets the
	/// "enough" line. With too little stock it plays click and shows the shortage line.
	/// </summary>
	public void CrazyDeal1(){
		if(gameNumber.countG >=3 && gameNumber.countH >=2){
			gameNumber.countG -=3;
			gameNumber.countH -=2;
			gameNumber.countJ ++;
			dealCount1 ++;
			deal.AudioPlaying();
			if(dealCount1 >=2){
				dealButton1.SetActive(false);
				dealNoButton1.SetActive(true);
				crazyTalkLabel.text = "人参已经足够了。";
			}
		}
		else{
			click.AudioPlaying();
			crazyTalkLabel.text = "材料不足。";
		}
	}
	/// <summary>
	/// Recipe 2 turns 3 countG and 3 countI into 1 countK. Like recipe 1, it is limited only by
	/// hiding dealButton2 after two trades.
	/// </summary>
	public void CrazyDeal2(){
		if(gameNumber.countG >=3 && gameNumber.countI >=3){
			gameNumber.countG -=3;
			gameNumber.countI -=3;
			gameNumber.countK ++;
			dealCount2 ++;
			deal.AudioPlaying();	
			if(dealCount2 >=2){
			dealButton2.SetActive(false);
			dealNoButton2.SetActive(true);
			crazyTalkLabel.text = "三七已经足够了。";
			}
		}
		else{
			click.AudioPlaying();
			crazyTalkLabel.text = "材料不足。";
		}
	}
	/// <summary>
	/// Recipe 3 turns 4 countH and 2 countI into 1 countL, limited through dealButton3 in the same
	/// way.
	/// </summary>
	public void CrazyDeal3(){
		if(gameNumber.countH >=4 && gameNumber.countI >=2){
			gameNumber.countH -=4;
			gameNumber.countI -=2;
			gameNumber.countL ++;
			dealCount3 ++;
			deal.AudioPlaying();
			if(dealCount3 >=2){
			dealButton3.SetActive(false);
			dealNoButton3.SetActive(true);
			crazyTalkLabel.text = "枸杞已经足够了。";
			}
		}
		else{
			click.AudioPlaying();
			crazyTalkLabel.text = "材料不足。";
		}
	}		
}
