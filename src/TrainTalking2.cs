/*
 * Runs a short NPC dialogue driven by one counter, trainNumber. Entering the trigger sets playerIn
 * and shows the talk panel, Update moves the counter on once per J press and puts the next line in
 * the label, and leaving hides everything. UITrainTalk walks the same steps when called from the
 * UI, and TrainTalk shows the bubble only while the talk panel is active.
 */
using UnityEngine;

public class TrainTalking2 : MonoBehaviour {
	public GameObject talkPlane;
	public GameObject trainTalk;
	public int trainNumber=0;
	public UILabel trainTalkLabel;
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

			TrainNoTalk();
		}	
	}


	/// <summary>
	/// After the last line, the catch-all hides the bubble and steps back one, so J alternates. At
	/// 3 the line shows and the counter becomes 4, and the next J hides the bubble and returns it
	/// to 3. Values 20 and 30 are not reached by the steps in this class, and they loop the same
	/// way.
	/// </summary>
	void Update(){
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J)&&trainNumber==0){
				TrainTalk();

				trainNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&trainNumber==1){
				TrainTalk();
				trainTalkLabel.text="以前在我们那看病很方便，有一种叫千度搜索的东西。";

				trainNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&trainNumber==2){
				TrainTalk();
				trainTalkLabel.text="但后来用的人太多，他系统混乱了。官方信息损毁了，只剩广告。";
				trainNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&trainNumber==3){
				TrainTalk();
				trainTalkLabel.text="被骗了三次后，我搬家来到了花园城，据说这里医疗条件好。";
				trainNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&trainNumber==20){
				TrainTalk();
				trainTalkLabel.text="这里是一处养老送终的好地方。";
				trainNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)&&trainNumber==30){
				TrainTalk();
				trainTalkLabel.text="即使生活艰难，心中也要怀着诗和远方。";
				trainNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J)){
				TrainNoTalk();

				trainNumber--;
			}
		}	
	}
	public void TrainTalk(){
		if (talkPlane.active) {
			trainTalk.SetActive(true);
		}
	}
	public void TrainNoTalk(){
		trainTalk.SetActive(false);

	}

	public void UITrainTalk(){
		// The next check is a separate if, so a call at 0 moves straight to 1 and shows that line
		// in the same call.
		if(trainNumber==0){
			trainNumber++;
		}
		if(trainNumber==1){
			trainTalkLabel.text="以前在我们那看病很方便，有一种叫千度搜索的东西。";
			trainNumber++;
		}
		else if(trainNumber==2){
			trainTalkLabel.text="但后来用的人太多，他系统混乱了。官方信息损毁了，只剩广告。";
			trainNumber++;
		}
		else if(trainNumber==3){
			trainTalkLabel.text="被骗了三次后，我搬家来到了花园城，据说这里医疗条件好。";
			trainNumber++;
		}
		else if(trainNumber==20){
			TrainTalk();
			trainTalkLabel.text="这里是一处养老送终的好地方。";
			trainNumber++;
		}
		else if(trainNumber==30){
			TrainTalk();
			trainTalkLabel.text="即使生活艰难，心中也要怀着诗和远方。";
			trainNumber=30;
		}
		else{
			TrainNoTalk();

			trainNumber--;
		}
	}

}
