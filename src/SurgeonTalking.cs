/*
 * Runs one villager's talk sequence and herb trade on the integer surgeonNumber. Entering the
 * trigger shows talkPlane; each J press in Update, or each call of UISurgeonTalk, shows the next
 * line and moves the state. SurgeonDealOK or SurgeonDealNO settles the trade offered at state 4,
 * which reads and writes the shared GameNumber counts. The branch after the trade reads
 * judgeNumber from Talking. In Update, states with no branch of their own, such as 7, 10, 12, 21
 * and 31, hide the dialogue and step back one, so the previous line repeats on the next press.
 */
using UnityEngine;

/// <summary>
/// Dialogue state machine for one villager, driven by surgeonNumber. The keyboard path
/// (Update) and the button path (UISurgeonTalk) must be kept in step by hand.
/// </summary>
public class SurgeonTalking : MonoBehaviour {
	public GameObject talkPlane;
	public GameObject surgeonTalk;
	public int surgeonNumber;
	public UILabel surgeonTalkLabel;
	public UISetting uiSetting;
	public GameNumber gameNumber;
	public Talking judge;
	/// <summary>
	/// Counts completed trades. At state 11, a value of 0 restarts the request chain and 1 moves to
	/// the sick-princess line; any other value makes that state do nothing.
	/// </summary>
	public int countNumber;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	//进入碰撞器交互图标显示
	void OnTriggerEnter(Collider e)
		
	{
		
		if(e.gameObject.tag==Tags.player)
			
		{
			playerIn = true;
			
			talkPlane.SetActive(true);
			
		}
		
		
		
	}
	//实现多 次对话
	void Update()
	{
		if(playerIn)
		{
			// State 0 opens the dialogue without setting text, so the label keeps whatever it
			// already holds.
			if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 0 )
			{
				
				SurgeonTalk ();
				surgeonNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 1) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "我的梦想是迎娶公主，成为国王，走上人生巅峰";
				surgeonNumber ++;

			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 2) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "咳咳，在此之前我需要一份特效药，如果你能帮我，那真是太好了";
				surgeonNumber ++;

			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 3) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "我需要5份枇杷叶和3份金银花，找到它们后你可以来找我，我会报答你的";
				surgeonNumber ++;

			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 4) {
			
				// Needs at least 5 countB and 3 countD. With fewer, the state drops back to 3, so
				// the next press repeats the request line and the one after checks the stock
				// again.
				if (gameNumber.countB >= 5 && gameNumber.countD >=3) {
					SurgeonTalk ();
					uiSetting.OpenDeal ();
					uiSetting.UIDealLabel.text = "5份枇杷叶与3份金银花交换5份百合,是否交易？";
					surgeonNumber ++;
				} else {
					SurgeonNoTalk ();
					surgeonNumber --;
				}
			} else if (surgeonNumber == 5) {
				if (Input.GetKeyDown (KeyCode.J)) {
					SurgeonTalk ();
					SurgeonDealOK ();
					
					
				} else if (Input.GetKeyDown (KeyCode.Space)) {
					SurgeonTalk ();
					SurgeonDealNO ();
					
				}
				
			}
			else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 6) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "非常感谢你，我一定会迎娶公主的！";
				// judgeNumber 9 to 15 leads to the warning line at 9; 16 or more leads to state 11;
				// anything lower steps on to 7.
				if (judge.judgeNumber >= 9 && judge.judgeNumber <= 15) {
					surgeonNumber = 9;
				}
				else if (judge.judgeNumber >= 16) {
					surgeonNumber = 11;
				} else {
					surgeonNumber ++;
				}
			
			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 8) {
				SurgeonNoTalk ();
				surgeonTalkLabel.text = "请你一定要帮帮我";
				surgeonNumber = 3;
			}
			
			else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 9) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "你闯祸了，快去找村长吧。";
				surgeonNumber ++;
			
			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 11) {
				// countNumber 0 shows the dream line again and jumps to 2, so the next press
				// carries on into the request for medicine.
				if (countNumber == 0) {
					SurgeonTalk ();
					surgeonTalkLabel.text = "我的梦想是迎娶公主，成为国王，走上人生巅峰";
					surgeonNumber = 2;
				} else if (countNumber == 1) {
					SurgeonTalk ();
					surgeonTalkLabel.text = "可惜公主病倒了，王国正在收集天下药材。";
					surgeonNumber ++;
				}
			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 20) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "好可怕啊，快跑吧！";
				surgeonNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && surgeonNumber == 30) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "恭喜你完成游戏，现在是自由模式。";
				surgeonNumber ++;
				
			}else if (Input.GetKeyDown (KeyCode.J)) {
				SurgeonNoTalk ();
				surgeonNumber --;

			}

		}
	}
	
	
	//离开碰撞器交互图标消失
	void OnTriggerExit(Collider a){
		
		
		if(a.gameObject.tag == Tags.player)
			
		{
			playerIn = false;
			// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
			if (surgeonNumber == 5) surgeonNumber--;
			
			talkPlane.SetActive(false);
			SurgeonNoTalk ();
			
		}
		
	}
	//对话界面显示
	public void SurgeonTalk(){
		if (talkPlane.active)
		{
			surgeonTalk.SetActive (true);
		}
	}
	//对话界面消失
	public void SurgeonNoTalk(){
		surgeonTalk.SetActive (false);
		uiSetting.CloseDeal ();
	}
	public void UISurgeonTalk(){
		// This is not an else-if. From 0 the state becomes 1 and the next test runs in the same
		// call, so one tap from 0 shows the dream line and leaves 2.
		if (surgeonNumber == 0 )
		{
			
			surgeonNumber ++;
			
		} 
		if (surgeonNumber == 1) {
			surgeonTalkLabel.text = "我的梦想是迎娶公主，成为国王，走上人生巅峰";
			surgeonNumber ++;
			
		} else if (surgeonNumber == 2) {
			surgeonTalkLabel.text = "咳咳，在此之前我需要一份特效药，如果你能帮我，那真是太好了";
			surgeonNumber ++;
			
		} else if (surgeonNumber == 3) {
			surgeonTalkLabel.text = "我需要5份枇杷叶和3份金银花，找到它们后你可以来找我，我会报答你的";
			surgeonNumber ++;
			
		} else if (surgeonNumber == 4) {
			
			if (gameNumber.countB >= 5 && gameNumber.countD >= 3) {

				uiSetting.OpenDeal ();
				uiSetting.UIDealLabel.text = "5份枇杷叶与3份金银花交换5份百合,是否交易？";
				surgeonNumber ++;
			} else {
				SurgeonNoTalk ();
				surgeonNumber --;
			}
		}else if (surgeonNumber == 5) {
			// A tap while the offer is open backs off to 4 and leaves the deal panel as it is; the
			// choice itself is made through SurgeonDealOK or SurgeonDealNO.
			SurgeonTalk ();
			surgeonNumber -- ;
			
			
		} 
		else if (surgeonNumber == 6) {
			SurgeonTalk ();
			surgeonTalkLabel.text = "非常感谢你，我一定会迎娶公主的！";
			if (judge.judgeNumber >= 9 && judge.judgeNumber <= 15) {
				surgeonNumber = 9;
			}
			else if (judge.judgeNumber >= 16) {
				surgeonNumber = 11;
			} else {
				surgeonNumber ++;
			}
			
		} else if (surgeonNumber == 8) {
			SurgeonNoTalk ();
			surgeonTalkLabel.text = "请你一定要帮帮我";
			surgeonNumber = 3;
		}
		
		else if (surgeonNumber == 9) {
			SurgeonTalk ();
			surgeonTalkLabel.text = "你闯祸了，快去找村长吧。";
			surgeonNumber ++;
			
		} else if (surgeonNumber == 11) {
			if (countNumber == 0) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "我的梦想是迎娶公主，成为国王，走上人生巅峰";
				surgeonNumber = 2;
			} else if (countNumber == 1) {
				SurgeonTalk ();
				surgeonTalkLabel.text = "可惜公主病倒了，王国正在收集天下药材。";
				surgeonNumber ++;
			}
		} else if ( surgeonNumber == 20) {
			SurgeonTalk ();
			surgeonTalkLabel.text = "好可怕啊，快跑吧！";
			surgeonNumber ++;
			
		} else if ( surgeonNumber == 30) {
			SurgeonTalk ();
			surgeonTalkLabel.text = "恭喜你完成游戏，现在是自由模式。";
			// Unlike Update, which moves on to 31, the button path stays at 30.
			surgeonNumber = 30;
			
		}else{
			SurgeonNoTalk ();
			surgeonNumber --;
		}
	}
	/// <summary>
	/// Does not check the stock again; in this file, state 5 is set only after the check at 4
	/// passes. With countB 7 and countD 4 it leaves 2 and 1 and adds 5 to countE. It does nothing
	/// unless talkPlane is up.
	/// </summary>
	public void SurgeonDealOK(){
		if (talkPlane.active) {
			gameNumber.countB -= 5;
			gameNumber.countD -= 3;
			gameNumber.countE += 5;
			countNumber ++;
			surgeonTalkLabel.text = "非常感谢你，我一定会迎娶公主的！";
			surgeonNumber = 6;
			uiSetting.CloseDeal ();
		}
	}
	/// <summary>
	/// Declining moves to 8, where the next J hides the dialogue and returns to 3 to repeat the
	/// request.
	/// </summary>
	public void SurgeonDealNO(){
		if (talkPlane.active) {
			uiSetting.CloseDeal ();
			surgeonTalkLabel.text = "请你一定要帮帮我";
			surgeonNumber = 8;
		}
	}
}
