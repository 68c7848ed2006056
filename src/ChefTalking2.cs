/*
 * Drives a chef's dialogue as a step counter, chefNumber, moved by J presses in Update while the
 * player is inside the trigger, or by calls to UIChefTalk. Entering the trigger shows talkPlane;
 * each step shows the chefTalk bubble, sets chefTalkLabel and moves the counter. Step 4 waits on
 * pirate.pirateNumber, and step 5 gives one fish through gameNumber and plays audioPlay.
 */
using UnityEngine;

public class ChefTalking2 : MonoBehaviour {
	
	public GameObject talkPlane;
	public GameObject chefTalk;
	/// <summary>
	/// Dialogue step: 0 to 7 is the main line, and 20 and 30 each start a one-line talk. A value
	/// with no case, such as 7, 21 or 31, hides the bubble and drops by one, so further J presses
	/// alternate between showing the last line and hiding it.
	/// </summary>
	public int chefNumber;
	public UILabel chefTalkLabel;
	public GameNumber gameNumber;
	public AudioPlay audioPlay;
	public PirateTalking pirate;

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
			ChefNoTalk();
		}
	}
	
	void Update(){
		if(playerIn){
			if(Input.GetKeyDown(KeyCode.J) && chefNumber == 0){
				ChefTalk();
				chefNumber ++;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && chefNumber == 1){
				ChefTalk();
				chefTalkLabel.text = "我们的船触礁了，还有一些船员生了病，船长很着急。";
				chefNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && chefNumber == 2){
				ChefTalk();
				chefTalkLabel.text = "船长他虽然表面凶，但内心很善良，是个大好人。";
				chefNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && chefNumber == 3){
				ChefTalk();
				chefTalkLabel.text = "请你一定帮帮船长，帮帮我们。";
				chefNumber ++;
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && chefNumber == 4){
				// The thanks line needs pirateNumber of at least 6 and not 8. Otherwise the
				// counter falls back to 3, so the next J repeats the step 3 line and then checks
				// again; for example, pirateNumber 8 gives 4 → 3 → 4.
				if(pirate.pirateNumber>=6 && pirate.pirateNumber !=8){
					ChefTalk();
					chefTalkLabel.text = "感谢您帮助我们，真不知道该怎么报答您。";
					chefNumber ++;
				}
				else{
					ChefNoTalk();
					chefNumber --;
				}
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && chefNumber == 5){
				ChefTalk();
				chefTalkLabel.text = "这是我的拿手好菜烤鱼，送给您作为感谢！";
				chefNumber ++;
				// After this the counter only moves between 6 and 7, so this pass gives the fish
				// once.
				gameNumber.countFish ++;
				audioPlay.AudioPlaying();
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && chefNumber == 6){
				ChefTalk();
				chefTalkLabel.text = "海贼王海盗团万岁！！";
				chefNumber ++;	
			}
			
			else if(Input.GetKeyDown(KeyCode.J) && chefNumber == 20){
				ChefTalk();
				chefTalkLabel.text = "我要跟着船长跑路了，你加油！";
				chefNumber ++;	
			}
       
            else if (Input.GetKeyDown(KeyCode.J) && chefNumber == 30)
            {
                ChefTalk();
                chefTalkLabel.text = "皮皮虾和黄鳝，是这里最受欢迎的海鲜。";
                chefNumber++;
            }
			else if(Input.GetKeyDown(KeyCode.J)){
				ChefNoTalk();
				chefNumber --;
			}
		}
	}
	
	/// <summary>
	/// Shows the bubble only while talkPlane is active, which is while the player is in the
	/// trigger.
	/// </summary>
	public void ChefTalk(){
		if(talkPlane.active){
			chefTalk.SetActive(true);	
		}
	}
	
	public void ChefNoTalk(){
		chefTalk.SetActive(false);
	}
	
	/// <summary>
	/// Runs the same steps as Update but without the key or trigger check. From 0 the counter is
	/// bumped and step 1 runs in the same call; steps 1 to 3 only set the label, and step 30 stays
	/// at 30.
	/// </summary>
	public void UIChefTalk(){
		if(chefNumber ==0){
			chefNumber ++;
		}
		if(chefNumber == 1){
			chefTalkLabel.text = "我们的船触礁了，还有一些船员生了病，船长很着急。";
			chefNumber ++;
		}
		else if(chefNumber == 2){
			chefTalkLabel.text = "船长他虽然表面凶，但内心很善良，是个大好人。";
			chefNumber ++;	
		}
		
		else if(chefNumber == 3){
			chefTalkLabel.text = "请你一定帮帮船长，帮帮我们。";
			chefNumber ++;
		}
		
		else if(chefNumber == 4){
			if(pirate.pirateNumber>=6 && pirate.pirateNumber !=8){
				ChefTalk();
				chefTalkLabel.text = "感谢您帮助我们，真不知道该怎么报答您。";
				chefNumber ++;
			}
			else{
				ChefNoTalk();
				chefNumber --;
			}
		}
		
		else if(chefNumber == 5){
			ChefTalk();
			chefTalkLabel.text = "这是我的拿手好菜烤鱼，送给您作为感谢！";
			chefNumber ++;
			gameNumber.countFish ++;
			audioPlay.AudioPlaying();
		}
		
		else if(chefNumber == 6){
			ChefTalk();
			chefTalkLabel.text = "海贼王海盗团万岁！！";
			chefNumber ++;	
		}
		
		else if(chefNumber == 20){
			ChefTalk();
			chefTalkLabel.text = "我要跟着船长跑路了，你加油！";
			chefNumber ++;
        }
        else if (chefNumber == 30)
        {
            ChefTalk();
            chefTalkLabel.text = "皮皮虾和黄鳝，是这里最受欢迎的海鲜。";
            chefNumber = 30;
        }
        else
        {
            ChefNoTalk();
            chefNumber --;
		}
	}
}
