/*
 * Runs a second character's dialogue together with a crafting offer. At stage 3 a deal panel
 * opens, and LeprachaunDeal turns countB, countE and countF on the shared GameNumber into countI.
 * countNumber counts completed crafts, and at 10 the deal button is replaced by
 * leprachaundNoDealButton and the stage moves to 6. Leaving the trigger hides the bubble and
 * closes the panel.
 */
using UnityEngine;

public class LeprachaunTalking2 : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject leprachaunTalk;
	public int leprachaunNumber;
	public UILabel leprachaunTalkLabel;
	public GameObject leprachaunDeal;
	public GameNumber gameNumber;
	public AudioPlay deal;
	public AudioPlay click;
	public GameObject leprachaunDealButton;
	public GameObject leprachaundNoDealButton;
	/// <summary>
	/// Crafts done so far. The value 10 is checked when the offer opens and after each craft.
	/// </summary>
	public int countNumber;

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
			talkPlane.SetActive(false);
			LeprachaunNoTalk();
			CloseLeprachaunDeal();
		}
	}
	
	
	void Update() { 
		if (playerIn) {
			if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==0)
			{
				LeprachaunTalk();
				leprachaunNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==1)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "如今世道险恶，父亲告诫我要行医救世。";
				leprachaunNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==2)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "越是艰难，我越应该挺身而出。";
				leprachaunNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==3)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "我能为你免费炼制高级药材，你可以看看。";
				// Stage 3 opens the panel and moves to 4. If 10 crafts are already done, the
				// buttons swap at once and the stage jumps to 6, so the next J gives the tired
				// line.
				leprachaunDeal.SetActive(true);
				leprachaunNumber++;
				if(countNumber == 10)
				{
					leprachaunDealButton.SetActive(false);
					leprachaundNoDealButton.SetActive(true);
					leprachaunNumber = 6;
				}
			}
			else if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==4)
			{
				LeprachaunTalk();
				CloseLeprachaunDeal();
				leprachaunTalkLabel.text = "祖辈告诫我，学医不该贪图利益，而应心系苍生。";
				leprachaunNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==5)
			{
				// Stage 5 resets to 1 with the first line preset, so the next J reopens the bubble
				// on it and the talk starts over.
				LeprachaunNoTalk();
				leprachaunTalkLabel.text = "如今世道险恶，父亲告诫我要行医救世。";
				leprachaunNumber=1;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==6)
			{
				// Stage 6 is reached only through the craft limit. Stage 7 then falls to the last
				// branch, which drops back to 6, so the tired line repeats.
				LeprachaunTalk();
				CloseLeprachaunDeal();
				leprachaunTalkLabel.text = "炼不动了，这些已经够你用了，待我休息休息。";
				leprachaunNumber++;
			}

			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==20)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "这游戏确实挺无聊的。";
				leprachaunNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==21)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "能学点中药材的知识也不错。";
				leprachaunNumber++;
			}

			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==30)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "我炼药的时候应该有DuangDuang的特效。";
				leprachaunNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==31)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "有待改进。";
				leprachaunNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==32)
			{
				// Stage 32 returns to 30 with its line preset, so stages 30 and 31 alternate.
				LeprachaunNoTalk();
				leprachaunTalkLabel.text = "我炼药的时候应该有DuangDuang的特效。";
				leprachaunNumber=30;
			}

			else if (Input.GetKeyDown (KeyCode.J)) {
				LeprachaunNoTalk();
				leprachaunNumber--;
			}
		}
	}
	
	
	public void LeprachaunTalk()
	{
		if (talkPlane.active) {
			leprachaunTalk.SetActive (true);
		}
	}
	
	
	public void LeprachaunNoTalk () {
		leprachaunTalk.SetActive (false);
	}


	/// <summary>
	/// Same stages as Update, but driven by a button. Stage 0 is raised to 1 and handled in the
	/// same call, so the first click already shows the first line.
	/// </summary>
	public void UILeprachaunTalk()
	{
		if(leprachaunNumber == 0)
		{
			leprachaunNumber++;
		}
		if(leprachaunNumber == 1)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "如今世道险恶，父亲告诫我要行医救世。";
			leprachaunNumber++;
		}
		else if(leprachaunNumber == 2)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "越是艰难，我越应该挺身而出。";
			leprachaunNumber++;
		}
		else if(leprachaunNumber == 3)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "我能为你免费炼制高级药材，你可以看看。";
			leprachaunDeal.SetActive(true);
			leprachaunNumber++;
			if(countNumber == 10)
			{
				leprachaunDealButton.SetActive(false);
				leprachaundNoDealButton.SetActive(true);
				leprachaunNumber = 6;
			}
		}
		else if(leprachaunNumber == 4)
		{
			LeprachaunTalk();
			CloseLeprachaunDeal();
			leprachaunTalkLabel.text = "祖辈告诫我，学医不该贪图利益，而应心系苍生。";
			leprachaunNumber++;
		}
		else if (leprachaunNumber == 5)
		{
			LeprachaunNoTalk();
			leprachaunTalkLabel.text = "如今世道险恶，父亲告诫我要行医救世。";
			leprachaunNumber=1;
		}
		else if (leprachaunNumber == 6)
		{
			LeprachaunTalk();
			CloseLeprachaunDeal();
			leprachaunTalkLabel.text = "炼不动了，这些已经够你用了，待我休息休息。";
			leprachaunNumber++;
		}
		else if (leprachaunNumber == 20)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "这游戏确实挺无聊的。";
			leprachaunNumber++;
		}
		else if (leprachaunNumber == 21)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "能学点中药材的知识也不错。";
			leprachaunNumber++;
		}
		else if (leprachaunNumber == 30)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "我炼药的时候应该有DuangDuang的特效。";
			leprachaunNumber++;
		}
		else if (leprachaunNumber == 31)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "有待改进。";
			leprachaunNumber++;
		}
		else if (leprachaunNumber == 32)
		{
			LeprachaunNoTalk();
			leprachaunTalkLabel.text = "我炼药的时候应该有DuangDuang的特效。";
			leprachaunNumber=30;
		}
		else
		{
			LeprachaunNoTalk();
			leprachaunNumber--;
		}
	}

	public void CloseLeprachaunDeal()
	{
		leprachaunDeal.SetActive(false);
	}

	public void LeprachaunDeal()
	{
		// One craft costs 3 countB, 4 countE and 2 countF and gives 1 countI. Example: starting
		// from 5, 4 and 2, one craft leaves 2, 0 and 0, and a second attempt fails on countE and
		// shows the shortage text.
		if(gameNumber.countB >=3 && gameNumber.countE >=4 && gameNumber.countF>=2)
		{
			gameNumber.countB -= 3;
			gameNumber.countE -= 4;
			gameNumber.countF -= 2;
			gameNumber.countI ++;
			countNumber ++;
			// The tenth craft swaps the buttons and sets stage 6 while the panel is still open.
			// The next J closes the panel with the tired line.
			if(countNumber == 10)
			{
				leprachaunDealButton.SetActive(false);
				leprachaundNoDealButton.SetActive(true);
				leprachaunNumber = 6;
			}
			deal.AudioPlaying();
		}
		else
		{
			click.AudioPlaying();
			leprachaunTalkLabel.text = "材料不够。";
		}
	}
}
