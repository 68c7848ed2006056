/*
 * Runs an NPC's step-by-step dialogue. Entering or leaving the trigger with a Player-tagged
 * collider shows or hides talkPlane and sets playerIn. While the player is inside, each J press
 * runs the branch that matches mimeNumber, sets the label text and advances the step. UIMimeTalk
 * walks the same steps for a UI caller. Some steps change shared GameNumber counters or read
 * ninja.ninjaNumber.
 */
using UnityEngine;

public class MimeTalking : MonoBehaviour {
	public GameObject talkPlane;
	public GameObject mimeTalk;
	public int mimeNumber;
	public UILabel mimeTalkLabel;
	public GameNumber gameNumber;
	public AudioPlay audioPlay;
	public NinjaTalking ninja;
	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter (Collider e){
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			talkPlane.SetActive(true);
		}
	}
	//离开代言区域后的判定
	void OnTriggerExit(Collider a){
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			talkPlane.SetActive(false);
			// Leaving hides the dialog but keeps mimeNumber, so re-entering resumes at the same
			// step.
			MimeNoTalk();
		}
	}
	//在该区域内的判断
	void Update(){
		if (playerIn) {
			if(Input.GetKeyDown(KeyCode.J) &&mimeNumber ==0){
				MimeTalk();
				mimeNumber++;
			}
			else if(Input.GetKeyDown(KeyCode.J) &&mimeNumber ==1){
				MimeTalk();
				mimeTalkLabel.text = "可惜误入黑森林后再也没能出去。。。。。。。。。";
				mimeNumber++;		
			}
			else if(Input.GetKeyDown(KeyCode.J) &&mimeNumber ==2){
				MimeTalk();
				mimeTalkLabel.text = "你能带我出去吗，哈哈我不需要！！我可是夜行者！";
				mimeNumber++;			
			}
			else if (Input.GetKeyDown(KeyCode.J) &&mimeNumber ==3)
			{
				MimeTalk();
				mimeTalkLabel.text="你要是能出去的话，把这份宝箱带给我们帮主青铜五吧";
				mimeNumber++;
				gameNumber.countBox++;
				audioPlay.AudioPlaying();
			}
			else if (Input.GetKeyDown(KeyCode.J) &&mimeNumber ==4){
				MimeTalk();
				mimeTalkLabel.text="我是大名鼎鼎的夜行者，我能找到出路的。";
				mimeNumber++;
				// With ninjaNumber at least 2, step 5 is skipped and the next press goes to the
				// step-6 supply check.
				if(ninja.ninjaNumber >=2){
					mimeNumber =6;
				}
			}

			else if (Input.GetKeyDown(KeyCode.J) &&mimeNumber ==6 && gameNumber.countF >= 2){
				MimeTalk();
				mimeTalkLabel.text="这是帮主带给我的补给？\n帮主大人现在还在挂念着我";
				mimeNumber++;
				gameNumber.countF-=2;
			}
			else if (Input.GetKeyDown(KeyCode.J) &&mimeNumber ==7){
				MimeTalk();
				mimeTalkLabel.text="我也不会让你白帮助我，这是3份百合，是给你的报酬";
				mimeNumber++;
				gameNumber.countE+=3;
				audioPlay.AudioPlaying();
			}
			else if (Input.GetKeyDown(KeyCode.J) &&mimeNumber ==8){
				MimeTalk();
				mimeTalkLabel.text="老大在等我，我不会让他失望的。";
				mimeNumber++;
			}

			else if (Input.GetKeyDown(KeyCode.J) &&mimeNumber ==20){
				MimeTalk();
				mimeTalkLabel.text="好可怕啊，我要快跑了。";
				mimeNumber++;
			}
			else if (Input.GetKeyDown(KeyCode.J) &&mimeNumber ==30){
				MimeTalk();
				mimeTalkLabel.text="历经千难万险，我从森林里出来了。";
				mimeNumber++;
			}

			else if (Input.GetKeyDown(KeyCode.J)){
				MimeNoTalk();
				mimeNumber--;
			}
		}
	}
	//出现对话
	public void MimeTalk(){
		// The dialog only appears while talkPlane is active, which the trigger sets on entry.
		if(talkPlane.active){
			mimeTalk.SetActive(true);
		}
	}
	//取消对话
	public void MimeNoTalk(){
		mimeTalk.SetActive(false);
	}
	//UI上的方法有判定问题会弹出两句
	public void UIMimeTalk(){
		// From 0 the step becomes 1 and the separate if below runs at once, so one call shows step
		// 1's line and leaves mimeNumber at 2.
		if(mimeNumber ==0){
			mimeNumber++;}
		if(mimeNumber ==1){
			mimeTalkLabel.text = "可惜误入黑森林后再也没能出去。。。。。。。。。";
			mimeNumber++;		
		}
		//下同
		else if(mimeNumber ==2){
			mimeTalkLabel.text = "你能带我出去吗，哈哈我不需要！！我可是夜行者！";
			mimeNumber++;			
		}
		else if (mimeNumber == 3)
		{
			mimeTalkLabel.text="你要是能出去的话，把这份宝箱带给我们帮主青铜五吧";
			mimeNumber++;
			gameNumber.countBox++;
			audioPlay.AudioPlaying();
		}
		else if (mimeNumber == 4){
			MimeTalk();
			mimeTalkLabel.text="我是大名鼎鼎的夜行者，我能找到出路的。";
			mimeNumber++;
			if(ninja.ninjaNumber >=2){
				mimeNumber =6;
			}
		}
		
		else if (mimeNumber == 6 && gameNumber.countF >= 2){
			MimeTalk();
			mimeTalkLabel.text="这是帮主带给我的补给？\n帮主大人现在还在挂念着我";
			gameNumber.countF-=2;
			mimeNumber++;
		}
		else if (mimeNumber == 7){
			MimeTalk();
			mimeTalkLabel.text="我也不会让你白帮助我，这是3份百合，是给你的报酬";
			mimeNumber++;
			gameNumber.countE+=3;
			audioPlay.AudioPlaying();
		}
		else if (mimeNumber == 8){
			MimeTalk();
			mimeTalkLabel.text="老大在等我，我不会让他失望的。";
			mimeNumber++;
		}
		
		else if (mimeNumber ==20){
			MimeTalk();
			mimeTalkLabel.text="好可怕啊，我要快跑了。";
			mimeNumber++;
		}
		else if (mimeNumber ==30){
			// Step 30 shows the dialog and stays at 30, so each later call repeats it.
			MimeTalk();
			mimeTalkLabel.text="历经千难万险，我从森林里出来了。";
			mimeNumber =30;
		}
		else{
			MimeNoTalk();
			mimeNumber--;
		}
	}
}
