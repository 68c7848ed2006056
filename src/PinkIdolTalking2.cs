/*
 * Runs a second NPC conversation as a numbered state machine in pinkIdolNumber. Update steps it on
 * J presses while the trigger reports the player nearby, and UIPinkIdolTalk steps it without a key
 * check. Step 3 adds 10 to countB, sets pinkBunny.pinkBunnyNumber to 5 and plays a sound, which
 * ties this talk to the bunny's own dialogue.
 */
using UnityEngine;

public class PinkIdolTalking2 : MonoBehaviour {

	public GameObject talkPlane;
	public GameObject pinkIdolTalk;
	/// <summary>
	/// Steps 0 to 4 run in order. Steps 6, 7, 20 and 30 are also handled, and any other step falls
	/// to the decrementing fallback.
	/// </summary>
	public int pinkIdolNumber=0;
	public UILabel pinkIdolTalkLabel;
	public GameNumber gameNumber;
	public AudioPlay audioPlay;
	public PinkBunnyTalking pinkBunny;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter(Collider e)
	{
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			talkPlane.SetActive (true);
		}
	}
	void OnTriggerExit(Collider a)
	{
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			talkPlane.SetActive (false);
			PinkIdolNoTalk ();
		}
	}

	void Update(){

		if (playerIn) {
			if (Input.GetKeyDown (KeyCode.J) && pinkIdolNumber == 0) {
				PinkIdolTalk ();
				pinkIdolNumber++;

			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==1){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="我喜欢各种粉色的东西，但我最近好伤心。";
				pinkIdolNumber++;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==2){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="前几天我误入黑色森林，和我的小粉兔子走失了。";
				pinkIdolNumber++;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==3){
				// Step 3 is passed only once, because afterwards the steps loop between 4 and 5.
				// The reward is therefore given once, unless pinkIdolNumber is set back to 3.
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="这是她最爱吃的枇杷叶，10份，麻烦您找到她带给她。";
				pinkIdolNumber++;
				gameNumber.countB+=10;
				pinkBunny.pinkBunnyNumber = 5;
				audioPlay.AudioPlaying ();
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==4){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="她很善良，我很担心她，希望她在森林里一切都好。";
				pinkIdolNumber++;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==6){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="我的小粉兔没事？那真是太好了。";
				pinkIdolNumber+=1;
			}else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==7){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="希望她过得一些都好。";
				pinkIdolNumber+=1;
			} else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==20){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="我的小兔子在哪，它没事吧。";
				pinkIdolNumber+=1;
			} else if(Input.GetKeyDown(KeyCode.J) && pinkIdolNumber==30){
				PinkIdolTalk ();
				pinkIdolTalkLabel.text="我爱我的小粉，我放她自由。";
				pinkIdolNumber+=1;
			}else if(Input.GetKeyDown(KeyCode.J)){
				// Fallback for resting steps such as 5, 8, 21 and 31. Closing the bubble and
				// stepping back one makes the next J replay the previous line, so 5 goes to 4 and
				// 4 returns to 5.
				PinkIdolNoTalk ();
				pinkIdolNumber-=1;
			}
		}
	}

	public void PinkIdolTalk(){
		// Shows the bubble only while talkPlane is active.
		if (talkPlane.active) {
			pinkIdolTalk.SetActive (true);
		}
	}

	public void PinkIdolNoTalk(){
		pinkIdolTalk.SetActive (false);
	}

	public void UIPinkIdolTalk(){

		// Step 0 becomes 1, and the step 1 branch runs in the same call.
		if(pinkIdolNumber==0){
			pinkIdolNumber+=1;
		}
		if(pinkIdolNumber==1){
			// Steps 1 to 4 change only the label here, not whether the bubble is shown.
			pinkIdolTalkLabel.text="我喜欢各种粉色的东西，但我最近好伤心。";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==2){
			pinkIdolTalkLabel.text="前几天我误入黑色森林，和我的小粉兔子走失了。";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==3){
			pinkIdolTalkLabel.text="这是她最爱吃的枇杷叶，10份，麻烦您找到她带给她。";
			pinkIdolNumber+=1;
			gameNumber.countB+=10;
			pinkBunny.pinkBunnyNumber = 5;
			audioPlay.AudioPlaying ();
		}else if(pinkIdolNumber==4){
			pinkIdolTalkLabel.text="她很善良，我很担心她，希望她在森林里一切都好。";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==6){
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="我的小粉兔没事？那真是太好了。";
			pinkIdolNumber+=1;
		}else if(pinkIdolNumber==7){
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="希望她过得一些都好。";
			pinkIdolNumber+=1;
		} else if(pinkIdolNumber==20){
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="我的小兔子在哪，它没事吧。";
			pinkIdolNumber+=1;
		} else if(pinkIdolNumber==30){
			// Step 30 is held here, whereas Update moves it on to 31.
			PinkIdolTalk ();
			pinkIdolTalkLabel.text="我爱我的小粉，我放她自由。";
			pinkIdolNumber=30;
		}else {
			PinkIdolNoTalk ();
			pinkIdolNumber-=1;
		}
	}
}
