/*
 * Defines the player tag constant that every trigger here compares against, and the dialogue state
 * machine whose judgeNumber SurgeonTalking reads. judgeNumber advances on each J press in Update
 * or each call of UIJudgeTalk, and some states also switch scene objects on or off. State 15
 * writes the surgeon, zeus, science and pinkIdol counters, so those villagers jump to later lines.
 * State 21 offers a choice settled by SaveSelf (J) or SaveQueen (Space), which spends the shared
 * countM. A press at a state with no branch hides the text and steps back one, giving repeating
 * pairs such as 7 and 8 or 16 and 17.
 */
using UnityEngine;

public class Tags{
	//写人物属性，定义其成为外界物体可以访问的标签
	public const string player = "Player";
}


//该程序写上碰撞器里
public class Talking : MonoBehaviour {

	public GameObject talking;

	/// <summary>
	/// SurgeonTalking reads this after its trade: 9 to 15, and 16 or more, send that villager down
	/// different branches, so renumbering these states changes its dialogue too.
	/// </summary>
	public int judgeNumber ;

	public GameObject judgeTalk;
	public UILabel judgeTalkLabel;

	public GameObject NewTeachLight;
	public GameNumber count01;
	public GameObject NewTeachCollider;
	public GameObject Zeus;
	public SurgeonTalking surgeon;
	public ZeusTalking zeus;
	public ScienceTalking science;
	public PinkIdolTalking pinkIdol;
	public GameObject judgeDeal;
	public GameObject solider;
	public UILabel judgeLabel;
	public GameObject blackSaveSelf;
	public GameObject zeusPlane;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	//进入碰撞器显示文字
	void OnTriggerEnter(Collider e) {
		
		
		if(e.gameObject.tag == Tags.player)
		{
			playerIn = true;
			talking.SetActive (true);
		}
		
	}
	//退出碰撞器文字消失
	void OnTriggerExit(Collider a){
		
		if (a.gameObject.tag == Tags.player) {
			playerIn = false;
			talking.SetActive (false);
			JudgeNoTalk ();
		}
		
	}
	//实现多次文字显示交互
	void Update() {
		if (playerIn) {
			if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 0) {
				
				JudgeTalk ();
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 1) {
				JudgeTalk ();
				judgeTalkLabel.text = "左边是滑轮控制移动，右边是对话和跳跃按钮。";
				judgeNumber ++;

			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 2) {
				JudgeTalk ();
				judgeTalkLabel.text = "你可以先在村子里转转，熟悉操作。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 3) {
				JudgeTalk ();
				judgeTalkLabel.text = "把村里的水晶全吃完了，再来找我。";
				judgeNumber ++;
				NewTeachLightShow ();
				// Only a count01 of exactly 25 skips ahead to 5. Otherwise the state rests at 4,
				// where the next press hides the text and falls back to 3 to check again.
				if (count01.count01 == 25) {
					judgeNumber = 5;
				}
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 5) {
				JudgeTalk ();
				judgeTalkLabel.text = "看来你已经熟悉操作了，水晶全送给你吧。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 6) {
				JudgeTalk ();
				judgeTalkLabel.text = "现在你可以认识认识村里的村民们，然后可以到村子外历练历练。";
				judgeNumber ++;
				// Shows Zeus and disables NewTeachCollider once the state-6 line has been shown.
				Zeus.SetActive (true);
				NewTeachCollider.SetActive (false);
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 7) {
				JudgeTalk ();
				judgeTalkLabel.text = "任何时候都欢迎你回来，记得给我五星好评哟。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 9) {
				JudgeTalk ();
				judgeTalkLabel.text = "你醒了傻孩子，黑森林里可是充满了危险的，你行事要更小心才是。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 10) {
				JudgeTalk ();
				judgeTalkLabel.text = "你中了剧毒，还好我们的公主大人在附近，看到毒烟马上赶了过去。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 11) {
				JudgeTalk ();
				judgeTalkLabel.text = "她把身上唯一的神药冬虫夏草给你吃下了，这才把你的小命救回来。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 12) {
				JudgeTalk ();
				judgeTalkLabel.text = "你可知道冬虫夏草的炼制有多困难，在这世上仅此一份，如今给你用了。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 13) {
				JudgeTalk ();
				judgeTalkLabel.text = "公主自己都中了毒，她还是选择救了你，哎，公主太善良了。。。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 14) {
				JudgeTalk ();
				judgeTalkLabel.text = "她现在在国王塔治疗，病得很重，\n急需药材，你更该尽一份力！！";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 15) {
				JudgeTalk ();
				judgeTalkLabel.text = "出去冒险吧，多收集药材。";
				judgeNumber ++;
				NewTeachCollider.SetActive (false);
				// Overwrites the other talkers' counters directly, so the surgeon's next press
				// takes its state 11 branch wherever it was before.
				surgeon.surgeonNumber = 11;
				zeus.zeusNumber = 12;
				science.scienceNumber = 11;
				pinkIdol.pinkIdolNumber = 11;
				zeusPlane.SetActive(true);
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 16) {
				JudgeTalk ();
				judgeTalkLabel.text = "出门在外一定要注意安全！";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 18) {
				JudgeTalk ();
				judgeTalkLabel.text = "咳咳咳，瘟疫还是爆发了。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 19) {
				JudgeTalk ();
				judgeTalkLabel.text = "咳咳咳，这一天迟早会来的。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 20) {
				JudgeTalk ();
				judgeTalkLabel.text = "咳咳咳，快去救公主吧，不用管我们。";
				judgeDeal.SetActive (true);
				judgeLabel.text = "是否要用冬虫夏草拯救村长，拯救村民？";
				judgeNumber ++;
				
			} else if (judgeNumber == 21) {
				if (Input.GetKeyDown (KeyCode.J)) {
					JudgeTalk ();
					SaveSelf ();
					
					
				} else if (Input.GetKeyDown (KeyCode.Space)) {
					JudgeTalk ();
					SaveQueen ();
					
				}
				
			}  else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 22) {
				JudgeTalk ();
				judgeTalkLabel.text = "谢谢你救了我们！";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 23) {
				JudgeTalk ();
				judgeTalkLabel.text = "你居然收集了两份冬虫夏草，真是太了不起了。";
				judgeNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && judgeNumber == 30) {
				JudgeTalk ();
				judgeTalkLabel.text = "恭喜你完成游戏，到处逛逛吧。";
				judgeNumber ++;
				
			}else if (Input.GetKeyDown (KeyCode.J)) {
				JudgeNoTalk ();
				judgeNumber --;
			}
		}
	}

	//文本显示
	public void JudgeTalk(){
		// Shows the dialogue only while the prompt raised on entering the trigger is active, so
		// calls made after the player has left do nothing.
		if (talking.active)
		{
			judgeTalk.SetActive (true);
		}
	}
	//文本消失
	public void JudgeNoTalk(){
		judgeTalk.SetActive(false);
		judgeDeal.SetActive (false);
	}
	public void UIJudgeTalk(){
		if (judgeNumber == 0 )
		{
			
			judgeNumber ++;
			
		} 
		if (judgeNumber == 1) {
			judgeTalkLabel.text = "左边是滑轮控制移动，右边是对话和跳跃按钮。";
			judgeNumber ++;
			
		} else if (judgeNumber == 2) {
			judgeTalkLabel.text = "你可以先在村子里转转，熟悉操作。";
			judgeNumber ++;
			
		} else if (judgeNumber == 3) {
			judgeTalkLabel.text = "把村里的水晶全吃完了，再来找我。";
			judgeNumber ++;
			NewTeachLightShow ();
			if (count01.count01 == 25) {
				judgeNumber = 5;
			}
			
		} else if (judgeNumber == 5) {
			judgeTalkLabel.text = "看来你已经熟悉操作了，水晶全送给你吧。";
			judgeNumber ++;
			
		} else if (judgeNumber == 6) {
			judgeTalkLabel.text = "现在你可以认识认识村里的村民们，然后可以到村子外历练历练。";
			judgeNumber ++;
			Zeus.SetActive (true);
			NewTeachCollider.SetActive (false);
		} else if (judgeNumber == 7) {
			judgeTalkLabel.text = "任何时候都欢迎你回来，记得给我五星好评哟。";
			judgeNumber ++;
			
		} else if (judgeNumber == 9) {
			judgeTalkLabel.text = "你醒了傻孩子，黑森林里可是充满了危险的，你行事要更小心才是。";
			judgeNumber ++;
			
		} else if (judgeNumber == 10) {
			judgeTalkLabel.text = "你中了剧毒，还好我们的公主大人在附近，看到毒烟马上赶了过去。";
			judgeNumber ++;
			
		} else if (judgeNumber == 11) {
			judgeTalkLabel.text = "她把身上唯一的神药冬虫夏草给你吃下了，这才把你的小命救回来。";
			judgeNumber ++;
			
		} else if (judgeNumber == 12) {
			judgeTalkLabel.text = "你可知道冬虫夏草的炼制有多困难，在这世上仅此一份，如今给你用了。";
			judgeNumber ++;
			
		} else if (judgeNumber == 13) {
			judgeTalkLabel.text = "公主自己都中了毒，她还是选择救了你，哎，公主太善良了。。。";
			judgeNumber ++;
			
		} else if (judgeNumber == 14) {
			judgeTalkLabel.text = "她现在在国王塔治疗，病得很重，\n急需药材，你更该尽一份力！！";
			judgeNumber ++;
			
		} else if (judgeNumber == 15) {
			judgeTalkLabel.text = "出去冒险吧，多收集药材，\n一定要注意安全!";
			judgeNumber ++;
			NewTeachCollider.SetActive (false);
			surgeon.surgeonNumber = 11;
			zeus.zeusNumber = 12;
			science.scienceNumber = 11;
			pinkIdol.pinkIdolNumber = 11;
			zeusPlane.SetActive(true);
		} else if (judgeNumber == 16) {
			JudgeTalk ();
			judgeTalkLabel.text = "出门在外一定要注意安全！";
			judgeNumber ++;
			
		} else if (judgeNumber == 18) {
			JudgeTalk ();
			judgeTalkLabel.text = "咳咳咳，瘟疫还是爆发了。";
			judgeNumber ++;
			
		} else if (judgeNumber == 19) {
			JudgeTalk ();
			judgeTalkLabel.text = "咳咳咳，这一天迟早会来的。";
			judgeNumber ++;
			
		} else if (judgeNumber == 20) {
			JudgeTalk ();
			judgeTalkLabel.text = "咳咳咳，快去救公主吧，不用管我们。";
			judgeDeal.SetActive (true);
			judgeLabel.text = "是否要用冬虫夏草拯救村长，拯救村民？";
			judgeNumber ++;
			
		} else if (judgeNumber == 21) {
			JudgeTalk ();
			judgeNumber --;
			
		}  else if (judgeNumber == 22) {
			JudgeTalk ();
			judgeTalkLabel.text = "谢谢你救了我们！";
			judgeNumber ++;
			
		} else if (judgeNumber == 23) {
			JudgeTalk ();
			judgeTalkLabel.text = "你居然收集了两份冬虫夏草，真是太了不起了。";
			judgeNumber ++;
			
		} else if ( judgeNumber == 30) {
			JudgeTalk ();
			judgeTalkLabel.text = "恭喜你完成游戏，到处逛逛吧。";
			judgeNumber = 30;
			
		}else{
			JudgeNoTalk ();
			judgeNumber --;
		}
	}
	
	public void NewTeachLightShow(){
		NewTeachLight.SetActive (true);
	}
	
	/// <summary>
	/// Spends one countM. If that leaves 0, it shows blackSaveSelf and judgeNumber stays 21; if 1
	/// or more remain, it goes to 22. For example, countM 2 becomes 1 and leads through states 22
	/// and 23, while countM 1 becomes 0 and shows blackSaveSelf.
	/// </summary>
	public void SaveSelf(){
		if (talking.active) {
			count01.countM --;
			NewTeachCollider.SetActive (false);
			judgeDeal.SetActive (false);
			solider.SetActive (false);
			judgeDeal.SetActive(false);
			if (count01.countM == 0) {
				blackSaveSelf.SetActive (true);
			} else if (count01.countM >= 1) {
				judgeNumber = 22;
			}
				
		}
	}
	
	/// <summary>
	/// Also deactivates this object, so its Update and trigger callbacks stop and judgeNumber is
	/// left at 21.
	/// </summary>
	public void SaveQueen(){
		if (talking.active) {
			Zeus.SetActive (false);
			judgeDeal.SetActive (false);
			this.gameObject.SetActive (false);
			NewTeachCollider.SetActive (false);
			solider.SetActive (false);
			judgeDeal.SetActive(false);
		}
	}
	
}
