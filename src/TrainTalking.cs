/*
 * Runs a looping four-line talk on trainNumber. While the player is in the trigger, J in Update or
 * a call to UITrainTalk shows the next line and moves the state from 0 through 4. State 4 hides
 * the dialogue and resets to 0 with the first line already in the label. States 20 and 30 each
 * show one line; any state without a branch, such as 21 or 31, hides and steps back one, so that
 * line repeats.
 */
using UnityEngine;

public class TrainTalking : MonoBehaviour {
	public GameObject talkPlane;
	public GameObject trainTalk;
	public int trainNumber;
	public UILabel trainTalkLabel;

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
	//离开碰撞器交互图标消失
	void OnTriggerExit(Collider a){
		
		
		if(a.gameObject.tag == Tags.player)
			
		{
			playerIn = false;
			
			talkPlane.SetActive(false);
			TrainNoTalk ();
			
		}
		
	}
	
	
	//实现多 次对话
	void Update()
	{
		if(playerIn)
		{
			if (Input.GetKeyDown (KeyCode.J) && trainNumber == 0 )
			{
				TrainTalk ();
				trainTalkLabel.text = "哦，你也是来找药材的吗，这里有很多药材和水晶";
				trainNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && trainNumber == 1) {
				TrainTalk ();
				trainTalkLabel.text = "我也是在这里找材料的，但是我比较懒不想动";
				trainNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && trainNumber == 2) {
				TrainTalk ();
				trainTalkLabel.text = "如果你需要黄连，我推荐你去南边的森林附近，那里比较多";
				trainNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && trainNumber == 3) {
				TrainTalk ();
				trainTalkLabel.text = "不用感谢我，我是乐于助人的阿木";
				trainNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && trainNumber == 4) {
				TrainNoTalk ();
				trainTalkLabel.text = "哦，你也是来找药材的吗，这里有很多药材和水晶";
				trainNumber = 0;
				
			} else if (Input.GetKeyDown (KeyCode.J) && trainNumber == 20) {
				TrainTalk ();
				trainTalkLabel.text = "这简直是灾难。";
				trainNumber ++;
				
			} else if (Input.GetKeyDown (KeyCode.J) && trainNumber == 30) {
				TrainTalk ();
				trainTalkLabel.text = "百合是一味好药，用来润燥止咳，利尿清热。";
				trainNumber ++;
				
			}else if (Input.GetKeyDown (KeyCode.J)) {
				TrainNoTalk ();
				trainNumber --;
				
			}
			
		}
	}
	
	public void TrainTalk(){
		// Shows the dialogue only while talkPlane, raised on entering the trigger, is active.
		if (talkPlane.active)
		{
			trainTalk.SetActive (true);
		}
	}
	
	//对话界面消失
	public void TrainNoTalk(){
		trainTalk.SetActive (false);
		
	}
	public void UITrainTalk(){
		// This is a separate if: a tap at 0 becomes 1 and is handled in the same call, so the
		// button path skips the first line and shows the second.
		if (trainNumber == 0 )
		{
			
			trainNumber ++;
			
		} 
		 if (trainNumber == 1) {
			trainTalkLabel.text = "我也是在这里找材料的，但是我比较懒不想动";
			trainNumber ++;
			
		} else if (trainNumber == 2) {
			trainTalkLabel.text = "如果你需要黄连，我推荐你去南边的森林附近，那里比较多";
			trainNumber ++;
			
		} else if (trainNumber == 3) {
			trainTalkLabel.text = "不用感谢我，我是乐于助人的阿木";
			trainNumber ++;
			
		} else if (trainNumber == 4) {
			TrainNoTalk ();
			trainTalkLabel.text = "哦，你也是来找药材的吗，这里有很多药材和水晶";
			trainNumber = 0;
			
		} else if (trainNumber == 20) {
			TrainTalk ();
			trainTalkLabel.text = "这简直是灾难。";
			trainNumber ++;
			
		} else if (trainNumber == 30) {
			TrainTalk ();
			trainTalkLabel.text = "百合是一味好药，用来润燥止咳，利尿清热。";
			// Held at 30, so repeated taps keep showing this line.
			trainNumber = 30;
			
		}else{
			TrainNoTalk ();
			trainNumber --;
		}
	}
}
