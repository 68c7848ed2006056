/*
 * Runs one character's trigger-zone dialogue as a stage counter, greenIdolNumber. Update advances
 * it on J presses while the player is inside the trigger, and UIGreenIdolTalk advances it from a
 * button. Stage 4 checks countF and countB on the shared GameNumber and opens a trade panel
 * through UISetting. DealOK or DealNO then settles that trade. Stages 20 and 30 each start a
 * separate one-line exchange.
 */
using UnityEngine;

public class GreenIdolTalking : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject greenIdolTalk;
	public int greenIdolNumber;
	public UILabel greenIdolTalkLabel;
	public UISetting uiSetting;
	public GameNumber gameNumber;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e) {
		if (e.gameObject.tag=="Player") {
			playerIn = true;
			talkPlane.SetActive(true);
		}
	}


	void OnTriggerExit(Collider a) { 
		if (a.gameObject.tag=="Player") {
			playerIn = false;
			// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
			if (greenIdolNumber == 5) greenIdolNumber--;
			talkPlane.SetActive(false);
			GreenIdolNoTalk();
		}
	}


	void Update() { 
		if (playerIn) {
			// Only the first matching branch runs in a frame, so one J press moves at most one
			// stage. Stage 0 only opens the bubble with its preset text, and stages 1 to 3 swap in
			// the next lines.
			if(Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==0)
			{
				GreenIdolTalk();
				greenIdolNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==1)
			{
				GreenIdolTalk();
				greenIdolTalkLabel.text = "过几天我就要演出了，但流感肆虐，我这几天也生病了。";
				greenIdolNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==2)
			{
				GreenIdolTalk();
				greenIdolTalkLabel.text = "我有4份白芍，但用不上，我能跟你交换吗？";
				greenIdolNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==3)
			{
				GreenIdolTalk();
				greenIdolTalkLabel.text = "我需要5份黄连和4份枇杷叶，请你帮帮我。";
				greenIdolNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==4)
			{
				// The trade needs at least 5 countF and 4 countB. Without them the bubble closes
				// and the stage drops to 3, so the next J repeats the request line before checking
				// again.
				if(gameNumber.countF >= 5 && gameNumber.countB >= 4)
				{
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text = "4份枇杷叶和5份黄连交换4份白芍,是否交易？";
				greenIdolTalkLabel.text = "这里也没个药店，真不方便。";
				greenIdolNumber++;
				}
				else
				{
					GreenIdolNoTalk();
					greenIdolNumber--;
				}
			}
			else if(greenIdolNumber==5 && Input.GetKeyDown (KeyCode.J))
			{
				GreenIdolTalk();
				DealOK();
			}
			else if(greenIdolNumber==5 && Input.GetKeyDown (KeyCode.Space))
			{
				GreenIdolTalk();
				DealNO();
			}
			else if (Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==6)
			{
				GreenIdolTalk();
				greenIdolTalkLabel.text = "谢谢你，等我病好了欢迎来看我的演出。";
				greenIdolNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==8)
			{
				// Stage 8 comes after a refusal. The plea text is preset and the stage resets to
				// 3, which leads back through the request to the stock check.
				GreenIdolNoTalk();
				greenIdolTalkLabel.text = "请你帮帮我，这场演出对我很重要。";
				greenIdolNumber=3;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==20)
			{
				GreenIdolTalk();
				greenIdolTalkLabel.text = "假如还剩一天光明，我会选择一场华丽的演出。";
				greenIdolNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&greenIdolNumber==30)
			{
				GreenIdolTalk();
				greenIdolTalkLabel.text = "游戏通关了，这世界也没啥瘟疫了。";
				greenIdolNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)) {
				GreenIdolNoTalk();
				greenIdolNumber--;
			}
		}
	}


	public void GreenIdolTalk()
	{
		if (talkPlane.active) {
			greenIdolTalk.SetActive (true);
		}
	}

	
	public void GreenIdolNoTalk () {
		greenIdolTalk.SetActive (false);
		uiSetting.CloseDeal();
	}


	/// <summary>
	/// Button version of the same stages. Stage 0 is raised to 1 and handled as 1 in the same call.
	/// Here stage 5 returns to 4 without settling the trade, and stage 30 stays at 30.
	/// </summary>
	public void UIGreenIdolTalk()
	{
		if(greenIdolNumber == 0)
		{
			greenIdolNumber++;
		}
		if(greenIdolNumber == 1)
		{
			greenIdolTalkLabel.text = "过几天我就要演出了，但流感肆虐，我这几天也生病了。";
			greenIdolNumber++;
		}
		else if(greenIdolNumber == 2)
		{
			greenIdolTalkLabel.text = "我有4份白芍，但用不上，我能跟你交换吗？";
			greenIdolNumber++;
		}
		else if(greenIdolNumber == 3)
		{
			greenIdolTalkLabel.text = "我需要5份黄连和4份枇杷叶，请你帮帮我。";
			greenIdolNumber++;
		}
		else if(greenIdolNumber == 4)
		{
			if(gameNumber.countF >= 5 && gameNumber.countB >= 4)
			{
				uiSetting.OpenDeal();
				uiSetting.UIDealLabel.text = "4份枇杷叶和5份黄连交换4份白芍,是否交易？";
				greenIdolTalkLabel.text = "这里也没个药店，真不方便。";
				greenIdolNumber++;
			}
			else
			{
				GreenIdolNoTalk();
				greenIdolNumber--;
			}
		}
		else if(greenIdolNumber == 5)
		{
			GreenIdolTalk();
			greenIdolNumber--;
		}
		else if (greenIdolNumber == 6)
		{
			GreenIdolTalk();
			greenIdolTalkLabel.text = "谢谢你，等我病好了欢迎来看我的演出。";
			greenIdolNumber++;
		}
		else if (greenIdolNumber == 8)
		{
			GreenIdolNoTalk();
			greenIdolTalkLabel.text = "请你帮帮我，这场演出对我很重要。";
			greenIdolNumber=3;
		}

		else if (greenIdolNumber == 20)
		{
			GreenIdolTalk();
			greenIdolTalkLabel.text = "假如还剩一天光明，我会选择一场华丽的演出。";
			greenIdolNumber++;
		}
		else if (greenIdolNumber == 30)
		{
			GreenIdolTalk();
			greenIdolTalkLabel.text = "游戏通关了，这世界也没啥瘟疫了。";
			greenIdolNumber=30;
		}
		else
		{
			GreenIdolNoTalk();
			greenIdolNumber--;
		}
	}

	public void DealOK()
	{
		if (talkPlane.active)
		{
			// Takes 4 countB and 5 countF and adds 4 countC, then moves the stage from 5 to 6. The
			// stock check done at stage 4 is what keeps the counts from going negative.
			gameNumber.countB -= 4;
			gameNumber.countF -= 5;
			gameNumber.countC += 4;
			greenIdolTalkLabel.text = "谢谢你，等我病好了欢迎来看我的演出。";
			greenIdolNumber++;
			uiSetting.CloseDeal();
		}
	}

	public void DealNO()
	{
		if (talkPlane.active) {
			uiSetting.CloseDeal();
			greenIdolTalkLabel.text = "请你帮帮我，这场演出对我很重要。";
			// The refusal jumps from 5 straight to 8, so the next J lands in the stage-8 reset.
			greenIdolNumber+=3;
		}
	}
}
