/*
 * Runs a looping trigger-zone dialogue held in the stage counter leprachaunNumber. J presses
 * advance it in Update, and UILeprachaunTalk advances it from a button. Stages 1 to 3 show three
 * lines, and stages 20 and 30 each start a one-line exchange. Leaving the trigger hides the prompt
 * and the bubble but keeps the stage.
 */
using UnityEngine;

public class LeprachaunTalking : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject leprachaunTalk;
	public int leprachaunNumber;
	public UILabel leprachaunTalkLabel;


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
		}
	}
	
	
	void Update() { 
		if (playerIn) {
			// Stage 0 only opens the bubble with its preset text. Each of stages 1 to 3 then swaps
			// in the next line.
			if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==0)
			{
				LeprachaunTalk();
				leprachaunNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==1)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "你问我们为什么没有房子？啊，不，别提那个词。。";
				leprachaunNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==2)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "房价太贵了，那一天，大家联合起来抗议，房子全拆了。";
				leprachaunNumber++;
			}
			else if(Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==3)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "我们一直都会记得，那些年，被房价支配的恐惧。";
				leprachaunNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==20)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "熬过今天，以后就是吹嘘的资本啊！";
				leprachaunNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J)&&leprachaunNumber==30)
			{
				LeprachaunTalk();
				leprachaunTalkLabel.text = "游戏都结束了，我们还是没有房子。";
				leprachaunNumber++;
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
	/// Button version. Stage 0 is raised to 1 and handled as 1 in the same call. Stages 1 to 3 only
	/// change the text without opening the bubble, and stage 30 stays at 30.
	/// </summary>
	public void UILeprachaunTalk()
	{
		if(leprachaunNumber == 0)
		{
			leprachaunNumber++;
		}
		if(leprachaunNumber == 1)
		{
			leprachaunTalkLabel.text = "你问我们为什么没有房子？啊，不，别提那个词。。";
			leprachaunNumber++;
		}
		else if(leprachaunNumber == 2)
		{
			leprachaunTalkLabel.text = "房价太贵了，那一天，大家联合起来抗议，房子全拆了。";
			leprachaunNumber++;
		}
		else if(leprachaunNumber == 3)
		{
			leprachaunTalkLabel.text = "我们一直都会记得，那些年，被房价支配的恐惧。";
			leprachaunNumber++;
		}

		else if (leprachaunNumber == 20)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "熬过今天，以后就是吹嘘的资本啊！";
			leprachaunNumber++;
		}
		else if (leprachaunNumber == 30)
		{
			LeprachaunTalk();
			leprachaunTalkLabel.text = "游戏都结束了，我们还是没有房子。";
			leprachaunNumber=30;
		}
		else
		{
			LeprachaunNoTalk();
			leprachaunNumber--;
		}
	}

}
