/*
 * Runs a quest-giver's dialogue as a numbered state machine on ninjaNumber, advanced by J presses
 * in Update while the player is in the trigger, or by UINinjaTalk calls. Along the way it grants
 * items on the shared GameNumber and plays a sound through AudioPlay: 2 F at step 2 and, after a
 * box is handed over, 2 C at step 6. Step 3 gates progress on GameNumber.countBox, and the counter
 * is kept across trigger exits.
 */
using UnityEngine;

public class NinjaTalking : MonoBehaviour
{

	public GameObject talkPlane;
	
	public GameObject ninjaTalk;

	/// <summary>
	/// Dialogue step; no branch handles 4, so that value falls to the step-back branch.
	/// </summary>
	public int ninjaNumber;

	public UILabel ninjaTalkLabel;

	public GameNumber gameNumber;
	
	public AudioPlay audioPlay;


	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	void OnTriggerEnter (Collider e)
	{
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			talkPlane.SetActive (true);
		}
	}
	
	void OnTriggerExit (Collider a)
	{
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			talkPlane.SetActive (false);
			NinjaNoTalk ();
		}
	}
	
	void Update()
	{
		if (playerIn) {
			if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 0) {
				NinjaTalk ();
				ninjaNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 1) {
				NinjaTalk ();
				ninjaTalkLabel.text = "我帮大将夜行者，误入黑森林一直没能出来，我在等他。";
				ninjaNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 2) {
				NinjaTalk ();
				ninjaTalkLabel.text = "你要进入黑森林吗，这2份黄连是补给，请务必带给他。";
				// The counter moves on right after, so later presses do not repeat this grant.
				gameNumber.countF += 2;
				audioPlay.AudioPlaying();
				ninjaNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 3) {
				NinjaTalk ();
				ninjaTalkLabel.text = "如能相助，我帮定重金酬谢！";
				ninjaNumber++;
				// Without a box the counter lands on 4. The next press falls to the final branch,
				// which hides the bubble and steps back to 3, so presses alternate between 3 and 4
				// until countBox reaches 1 and the step jumps to 5.
				if (gameNumber.countBox >= 1) {
					ninjaNumber = 5;
				}
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 5) {
				NinjaTalk ();
				ninjaTalkLabel.text = "这宝箱是夜行者让你带给我的？哈哈，好！夜行者不愧是我帮大将！";
				// Consumes the box that allowed the jump from step 3.
				gameNumber.countBox--;
				ninjaNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 6) {
				NinjaTalk ();
				ninjaTalkLabel.text = "兄弟半路相助，我帮定铭记于心！这2份白芍是我帮的一点心意，请您收下。";
				gameNumber.countC += 2;
				audioPlay.AudioPlaying();
				ninjaNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 7) {
				NinjaTalk ();
				ninjaTalkLabel.text = "等小夜出来了，我要给他升职、加薪、项目奖金。";
				ninjaNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 20) {
				NinjaTalk ();
				ninjaTalkLabel.text = "如此大难，快跑啊！";			
				ninjaNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 30) {
				NinjaTalk ();
				ninjaTalkLabel.text = "我帮出售大量茯苓，药材地道，价格合理。";
				ninjaNumber++;
			}else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 31) {
				NinjaTalk ();
				ninjaTalkLabel.text = "茯苓，可健脾化湿，镇静安神。";
				ninjaNumber++;
			}else if (Input.GetKeyDown (KeyCode.J) && ninjaNumber == 32) {
				// Steps 30 to 32 loop: 32 hides the bubble, presets the first line and returns to
				// 30.
				NinjaNoTalk ();
				ninjaTalkLabel.text = "我帮出售大量茯苓，药材地道，价格合理。";
				ninjaNumber=30;
			}else if (Input.GetKeyDown (KeyCode.J) ) {
				NinjaNoTalk ();
				ninjaNumber--;
			}
		}
	}

	public void NinjaTalk ()
	{
		// The bubble only shows while talkPlane is active, which trigger entry sets.
		if(talkPlane.active)
		{
			ninjaTalk.SetActive (true);
		}

	}

	public void NinjaNoTalk ()
	{
		ninjaTalk.SetActive (false);
	}

	/// <summary>
	/// UI-button version of the same steps, with no trigger check. Steps 1 to 3 change text without
	/// showing the bubble. Here 30 shows the second line and 31 loops back to 30.
	/// </summary>
	public void UINinjaTalk ()
	{	
		if (ninjaNumber == 0) {
			ninjaNumber++;
		}
		
		if (ninjaNumber == 1) {
			ninjaTalkLabel.text = "我帮大将夜行者，误入黑森林一直没能出来，我在等他。";
			ninjaNumber++;
		} else if (ninjaNumber == 2) {
			ninjaTalkLabel.text = "你要进入黑森林吗，这2份黄连是补给，请务必带给他。";
			ninjaNumber++;
			gameNumber.countF += 2;
			audioPlay.AudioPlaying();
		} else if (ninjaNumber == 3) {
			ninjaTalkLabel.text = "如能相助，我帮定重金酬谢！";
			ninjaNumber++;
			if (gameNumber.countBox >= 1) {
				ninjaNumber = 5;
			}
		} else if (ninjaNumber == 5) {
			NinjaTalk ();
			ninjaTalkLabel.text = "这宝箱是夜行者让你带给我的？哈哈，好！夜行者不愧是我帮大将！";
			gameNumber.countBox--;
			ninjaNumber++;
		} else if (ninjaNumber == 6) {
			NinjaTalk ();
			ninjaTalkLabel.text = "兄弟半路相助，我帮定铭记于心！这2份白芍是我帮的一点心意，请您收下。";
			gameNumber.countC += 2;
			audioPlay.AudioPlaying();
			ninjaNumber++;
		} else if (ninjaNumber == 7) {
			NinjaTalk ();
			ninjaTalkLabel.text = "等小夜出来了，我要给他升职、加薪、项目奖金。";
			ninjaNumber++;
		} else if (ninjaNumber == 20) {
			NinjaTalk ();
			ninjaTalkLabel.text = "如此大难，快跑啊！";			
			ninjaNumber++;
		} else if (ninjaNumber == 30) {
			NinjaTalk ();
			ninjaTalkLabel.text = "茯苓，可健脾化湿，镇静安神。";
			ninjaNumber++;
		} else if (ninjaNumber == 31) {
			NinjaNoTalk ();
			ninjaTalkLabel.text = "我帮出售大量茯苓，药材地道，价格合理。";
			ninjaNumber = 30;
		} else {
			NinjaNoTalk ();
			ninjaNumber--;
		}
	}
}
