/*
 * Runs a merchant character's dialogue as a numbered state machine driven by nimbleNumber. While
 * the player is inside the trigger, each J press in Update, or each call to UINimbleTalk, shows
 * the talk bubble, sets a line of text and moves the counter. Step 3 opens a trade menu whose
 * three offers, NimbleDeal01 to 03, each swap item counts on the shared GameNumber once, recorded
 * in dealCount01 to 03. Leaving the trigger hides the bubble and menu but keeps the counter, so
 * talking resumes where it stopped.
 */
using UnityEngine;

public class NimbleTalking : MonoBehaviour
{

	public GameObject talkPlane;

	public GameObject nimbleTalk;

	/// <summary>
	/// Dialogue step; the branches below read and change it, and its value is kept when the player
	/// leaves the trigger.
	/// </summary>
	public int nimbleNumber;

	public UILabel nimbleTalkLabel;
	
	public GameNumber gameNumber;

	public GameObject dealMenu;

	/// <summary>
	/// Offer buttons; each matching No button is the greyed version shown once that deal is used.
	/// </summary>
	public GameObject dealButton01;

	public GameObject dealButton02;

	public GameObject dealButton03;

	public GameObject dealNoButton01;

	public GameObject dealNoButton02;

	public GameObject dealNoButton03;
	
	/// <summary>
	/// Each deal counter starts at 0 and becomes 1 after its trade, which keeps the offer greyed
	/// out whenever the menu reopens.
	/// </summary>
	public int dealCount01;
	
	public int dealCount02;
	
	public int dealCount03;

	// Set while the player stands in the trigger; the keys are read once a frame in Update.
	bool playerIn;

	private void OnTriggerEnter (Collider e)
	{
		if (e.gameObject.tag == "Player") {
			playerIn = true;
			talkPlane.SetActive (true);
		}
	}
	
	private void OnTriggerExit (Collider a)
	{
		if (a.gameObject.tag == "Player") {
			playerIn = false;
			talkPlane.SetActive (false);
			// Also closes the trade menu, so walking away mid-trade leaves nothing open.
			NimbleNoTalk ();
		}
	}
	
	void Update()
	{
		if (playerIn) {
			// Step 0 shows the bubble with whatever text the label already holds.
			if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 0) {
				NimbleTalk ();
				nimbleNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 1) {
				NimbleTalk ();
				nimbleTalkLabel.text = "李时珍和贝爷是我最大的偶像，哦，你认识他们吗？";
				nimbleNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 2) {
				NimbleTalk ();
				nimbleTalkLabel.text = "你也在冒险？我搜集了很多的药材，可以和你交易一些";
				nimbleNumber++;
			} else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 3) {
				NimbleTalk ();
				dealMenu.SetActive (true);
				nimbleNumber++;
				nimbleTalkLabel.text = "看看有没有你需要的？";
				// Swap already-used offers to their No buttons, so a deal made on an earlier visit
				// shows as done.
				if (dealCount01 == 1) {
					dealButton01.SetActive (false);
					dealNoButton01.SetActive (true);
				}
				if (dealCount02 == 1) {
					dealButton02.SetActive (false);
					dealNoButton02.SetActive (true);
				}
				if (dealCount03 == 1) {
					dealButton03.SetActive (false);
					dealNoButton03.SetActive (true);
				}
			} else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 4) {
				// With all three trades done, jump straight to step 6; otherwise go to 5, which
				// loops back to the offer.
				if (dealCount01 == 1 && dealCount02 == 1 && dealCount03 == 1) {
					NimbleTalk ();
					CloseDealMenu ();
					nimbleTalkLabel.text = "我这没有你需要的了，加油";
					nimbleNumber = 6;
				} else {
					NimbleTalk ();
					CloseDealMenu ();
					nimbleTalkLabel.text = "与你的交易很开心，欢迎再来！";
					nimbleNumber++;
				}
			} else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 5) {
				// Hides the bubble and rewinds 5 to 2 with the label preset, so the next presses
				// repeat the offer and then reopen the menu.
				NimbleNoTalk ();
				nimbleTalkLabel.text = "你也在冒险？我搜集了很多的药材，可以和你交易一些";
				nimbleNumber -= 3;
			} else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 6) {
				NimbleTalk ();
				nimbleTalkLabel.text = "需要更多药材?\n你需要靠自己去寻找。";
				nimbleNumber++;
			}else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 20) {
				NimbleTalk ();
				nimbleTalkLabel.text = "好可怕，快去救公主吧！";
				nimbleNumber++;
			}else if (Input.GetKeyDown (KeyCode.J) && nimbleNumber == 30) {
				NimbleTalk ();
				nimbleTalkLabel.text = "冬虫夏草，能镇静抗菌，益肺肾，止咳喘，是一味大补药。";
				nimbleNumber++;
			} else if (Input.GetKeyDown (KeyCode.J)) {
				NimbleNoTalk ();
				nimbleNumber--;
			}
		}
	}

	public void NimbleTalk ()
	{
		// The bubble only appears while talkPlane is active, which trigger entry sets.
		if(talkPlane.active)
		{
			nimbleTalk.SetActive (true);
		}

	}

	public void NimbleNoTalk ()
	{
		nimbleTalk.SetActive (false);
		CloseDealMenu ();
	}

	/// <summary>
	/// Same steps as Update for a UI button, with no trigger check. Step 0 runs straight into step
	/// 1's line, steps 1 and 2 change the text without showing the bubble, and step 30 stays at 30
	/// rather than advancing.
	/// </summary>
	public void UINimbleTalk ()
	{	
		if (nimbleNumber == 0) {
			nimbleNumber++;
		}

		if (nimbleNumber == 1) {

			nimbleTalkLabel.text = "李时珍和贝爷是我最大的偶像，哦，你认识他们吗？";
			nimbleNumber++;
		} else if (nimbleNumber == 2) {

			nimbleTalkLabel.text = "你也在冒险？我搜集了很多的药材，可以和你交易一些";
			nimbleNumber++;
		} else if (nimbleNumber == 3) {
			NimbleTalk ();
			dealMenu.SetActive (true);
			nimbleNumber++;
			nimbleTalkLabel.text = "看看有没有你需要的？";
			if (dealCount01 == 1) {
				dealButton01.SetActive (false);
				dealNoButton01.SetActive (true);
			}
			if (dealCount02 == 1) {
				dealButton02.SetActive (false);
				dealNoButton02.SetActive (true);
			}
			if (dealCount03 == 1) {
				dealButton03.SetActive (false);
				dealNoButton03.SetActive (true);
			}
		} else if (nimbleNumber == 4) {
			if (dealCount01 == 1 && dealCount02 == 1 && dealCount03 == 1) {
				NimbleTalk ();
				CloseDealMenu ();
				nimbleTalkLabel.text = "我这没有你需要的了，加油";
				nimbleNumber = 6;
			} else {
				NimbleTalk ();
				CloseDealMenu ();
				nimbleTalkLabel.text = "与你的交易很开心，欢迎再来！";
				nimbleNumber++;
			}
		} else if (nimbleNumber == 5) {
			NimbleNoTalk ();
			nimbleTalkLabel.text = "你也在冒险？我搜集了很多的药材，可以和你交易一些";
			nimbleNumber -= 3;
		} else if (nimbleNumber == 6) {
			NimbleTalk ();
			nimbleTalkLabel.text = "需要更多药材?\n你需要靠自己去寻找。";
			nimbleNumber++;
		} else if (nimbleNumber == 20) {
			NimbleTalk ();
			nimbleTalkLabel.text = "好可怕，快去救公主吧！";
			nimbleNumber++;
		} else if (nimbleNumber == 30) {
			NimbleTalk ();
			nimbleTalkLabel.text = "冬虫夏草，能镇静抗菌，益肺肾，止咳喘，是一味大补药。";
			nimbleNumber = 30;
		} else {
			NimbleNoTalk ();
			nimbleNumber--;
		}
	}


	public void CloseDealMenu ()
	{
		dealMenu.SetActive (false);
	}


	public void NimbleDeal01 ()
	{
		// One-time trade of 3 D and 3 F for 3 C; with D=5 and F=4 the result is D=2, F=1 and C up
		// by 3. Short counts or a used deal do nothing.
		if (gameNumber.countD >= 3 && gameNumber.countF >= 3 && dealCount01 == 0) {
			gameNumber.countD -= 3;
			gameNumber.countF -= 3;
			gameNumber.countC += 3;
			dealCount01++;
			dealButton01.SetActive (false);
			dealNoButton01.SetActive (true);
		} else {

		}	
	}

	public void NimbleDeal02 ()
	{
		// One-time trade of 30 count01 for 3 C.
		if (gameNumber.count01 >= 30 && dealCount02 == 0) {
			gameNumber.count01 -= 30;
			gameNumber.countC += 3;
			dealCount02++;
			dealButton02.SetActive (false);
			dealNoButton02.SetActive (true);
		} else {

		}	
	}
	
	public void NimbleDeal03 ()
	{
		// One-time trade of 2 A and 2 B for 2 E; both must be at least 2.
		if (gameNumber.countA >= 2 && gameNumber.countB >= 2 && dealCount03 == 0) {
			gameNumber.countA -= 2;
			gameNumber.countB -= 2;
			gameNumber.countE += 2;
			dealCount03++;
			dealButton03.SetActive (false);
			dealNoButton03.SetActive (true);
		} else {

		}	
	
	}
}
