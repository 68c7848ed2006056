/*
 * Runs a tipping conversation with a shrine character. Once the player is inside the trigger, each
 * J press (or UIShrineTalk call) reads shrineNumber, shows a line and moves shrineNumber to
 * another step. A 10-crystal offer first checks gameNumber.count01, then opens uiSetting's deal
 * panel. DealOK spends the crystals and DealNO sends the player round a retry loop that rejoins
 * the same cycle. The reward step adds 3 to gameNumber.countC and plays audioPlay's sound. Nothing
 * in this class sets shrineNumber to 50 or 60, so those lines play only when the value is set from
 * outside.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dialogue state machine driven by shrineNumber; J advances it in Update and UIShrineTalk
/// does the same from a UI button. Each tip cycle takes six steps (3-8, 9-14, 15-20, 21-26, 27-32),
/// so the herb reward at 29 comes after five accepted tips of 10 crystals each.
/// </summary>
public class ShrineTalking : MonoBehaviour
{
		/// <summary>
		/// Shown while the player is in range. ShrineTalk, DealOK and DealNO do nothing while it is
		/// inactive.
		/// </summary>
		public GameObject talkPlane;
		/// <summary>
		/// Speech panel: ShrineTalk shows it and ShrineNoTalk hides it.
		/// </summary>
		public GameObject shrineTalk;
		/// <summary>
		/// Current dialogue step. A J press on a step with no branch of its own closes the panels
		/// and decrements this value, so each end step alternates with the step below it.
		/// </summary>
		public int shrineNumber;
		public UILabel shrineTalkLabel;
		public UISetting uiSetting;
		public GameNumber gameNumber;
		public AudioPlay audioPlay;

		// Set while the player stands in the trigger; the keys are read once a frame in Update.
		bool playerIn;

		/// <summary>
		/// Only Player-tagged colliders open the talk plane. shrineNumber is kept, so the talk
		/// resumes where it stopped.
		/// </summary>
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
						// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
						if (shrineNumber % 6 == 4 && shrineNumber < 30) shrineNumber--;
						talkPlane.SetActive (false);
						// Also closes any open deal panel.
						ShrineNoTalk ();
				}
		}

		void Update()
		{
				// The branches form one else-if chain, so at most one runs per frame. A single J
				// press therefore advances one step even when the new step also matches J.
				if (playerIn) {
						if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 0) {
								ShrineTalk ();
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 1) {
								ShrineTalk ();
								shrineTalkLabel.text = "听说遥远的大陆那边有种职业叫主播，很红很火，我也想试试。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 2) {
								ShrineTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 3) {
								// Stock is checked when the offer is made. With fewer than 10
								// crystals the panel closes and the step drops to 2, so the next J
								// repeats the request line and tries again. Example: count01 = 9
								// at step 3 gives 2, then 3 again.
								if (gameNumber.count01 >= 10) {
										ShrineTalk ();
										uiSetting.OpenDeal ();
										uiSetting.UIDealLabel.text = "打赏10水晶？";
										shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
										shrineNumber++;
								} else {
										ShrineNoTalk ();
										shrineNumber--;
								}
						} else if (shrineNumber == 4) {
								if (Input.GetKeyDown (KeyCode.J)) {
										ShrineTalk ();
										DealOK ();
								} else if (Input.GetKeyDown (KeyCode.Space)) {
										ShrineTalk ();
										DealNO ();
								}
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 5) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber += 3;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 7) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
								shrineNumber -= 5;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 8) {
								ShrineTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 9) {
								if (gameNumber.count01 >= 10) {
										ShrineTalk ();
										uiSetting.OpenDeal ();
										uiSetting.UIDealLabel.text = "打赏10水晶？";
										shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
										shrineNumber++;
								} else {
										ShrineNoTalk ();
										shrineNumber--;
								}
						} else if (shrineNumber == 10) {
								if (Input.GetKeyDown (KeyCode.J)) {
										ShrineTalk ();
										DealOK ();
								} else if (Input.GetKeyDown (KeyCode.Space)) {
										ShrineTalk ();
										DealNO ();
								}
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 11) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber += 3;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 13) {
								// Same decline loop one cycle on: 10 + 3 = 13, then 13 - 5 = 8.
								ShrineNoTalk ();
								shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
								shrineNumber -= 5;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 14) {
								ShrineTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 15) {
								if (gameNumber.count01 >= 10) {
										ShrineTalk ();
										uiSetting.OpenDeal ();
										uiSetting.UIDealLabel.text = "打赏10水晶？";
										shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
										shrineNumber++;
								} else {
										ShrineNoTalk ();
										shrineNumber--;
								}
						} else if (shrineNumber == 16) {
								if (Input.GetKeyDown (KeyCode.J)) {
										ShrineTalk ();
										DealOK ();
								} else if (Input.GetKeyDown (KeyCode.Space)) {
										ShrineTalk ();
										DealNO ();
								}
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 17) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber += 3;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 19) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
								shrineNumber -= 5;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 20) {
								ShrineTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 21) {
								if (gameNumber.count01 >= 10) {
										ShrineTalk ();
										uiSetting.OpenDeal ();
										uiSetting.UIDealLabel.text = "打赏10水晶？";
										shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
										shrineNumber++;
								} else {
										ShrineNoTalk ();
										shrineNumber--;
								}
						} else if (shrineNumber == 22) {
								if (Input.GetKeyDown (KeyCode.J)) {
										ShrineTalk ();
										DealOK ();
								} else if (Input.GetKeyDown (KeyCode.Space)) {
										ShrineTalk ();
										DealNO ();
								}
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 23) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber += 3;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 25) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
								shrineNumber -= 5;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 26) {
								ShrineTalk ();
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 27) {
								if (gameNumber.count01 >= 10) {
										ShrineTalk ();
										uiSetting.OpenDeal ();
										uiSetting.UIDealLabel.text = "打赏10水晶？";
										shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
										shrineNumber++;
								} else {
										ShrineNoTalk ();
										shrineNumber--;
								}
						} else if (shrineNumber == 28) {
								if (Input.GetKeyDown (KeyCode.J)) {
										ShrineTalk ();
										DealOK ();
								} else if (Input.GetKeyDown (KeyCode.Space)) {
										ShrineTalk ();
										DealNO ();
								}
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 29) {
								// Reached only by accepting the tip at 28. Jumping to 32 means a
								// single pass through the chain reaches this grant only once.
								ShrineTalk ();
								shrineTalkLabel.text = "您对我真是太好了,这是我对您的一点报答。\n这3份白芍请您务必收下。";
								gameNumber.countC += 3;
								audioPlay.AudioPlaying ();
								shrineNumber += 3;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 31) {
								// Declining at 28 leads here, and 31 - 5 = 26 returns to the
								// request before the last offer.
								ShrineNoTalk ();
								shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
								shrineNumber -= 5;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 32) {
								// The next J falls to the catch-all and steps back to 32, so this
								// thanks line repeats on every other press.
								ShrineTalk ();
								shrineTalkLabel.text = "感谢您一直对我的支持！";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 50) {
								// 50 and 60 each go up one, and the following J hits the catch-all
								// and returns them. These lines therefore alternate with a closed
								// panel.
								ShrineTalk ();
								shrineTalkLabel.text = "好可怕，快离开这。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 60) {
								ShrineTalk ();
								shrineTalkLabel.text = "土豪，带我走吧。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J)) {
								// Catch-all for any unhandled step: close the panels and step back
								// one. Example: 33 returns to 32 and 51 returns to 50.
								ShrineNoTalk ();
								shrineNumber--;
						}
				}
		}

		public void ShrineTalk ()
		{
				// While the player is out of range the talk plane is hidden, so a call then shows
				// nothing.
				if (talkPlane.active) {
						shrineTalk.SetActive (true);
				} 

		}

		public void ShrineNoTalk ()
		{
				shrineTalk.SetActive (false);
				// Every branch that ends or rejects a step goes through here, which also withdraws
				// an open offer.
				uiSetting.CloseDeal ();
		}

		/// <summary>
		/// Button-driven copy of the J-key path. Unlike Update, deal steps here (4, 10, 22,
		/// 28) close the deal and step back one instead of waiting for a choice.
		/// </summary>
		public void UIShrineTalk ()
		{
				// This is not an else-if, so from 0 one press falls through to the step-1 line and
				// ends at 2.
				if (shrineNumber == 0) {
						shrineNumber++;
				}
				if (shrineNumber == 1) {
						// Steps 1 and 2 only set the label and do not call ShrineTalk.
						shrineTalkLabel.text = "听说遥远的大陆那边有种职业叫主播，很红很火，我也想试试。";
						shrineNumber++;
				} else if (shrineNumber == 2) {
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber++;
				} else if (shrineNumber == 3) {
						if (gameNumber.count01 >= 10) {
								ShrineTalk ();
								uiSetting.OpenDeal ();
								uiSetting.UIDealLabel.text = "打赏10水晶？";
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else {
								ShrineNoTalk ();
								shrineNumber--;
						}
				} else if (shrineNumber == 4) {
						ShrineNoTalk ();
						shrineNumber--;
				} else if (shrineNumber == 5) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber += 3;
				} else if (shrineNumber == 7) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
						shrineNumber -= 5;
				} else if (shrineNumber == 8) {
						ShrineTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber++;
				} else if (shrineNumber == 9) {
						if (gameNumber.count01 >= 10) {
								ShrineTalk ();
								uiSetting.OpenDeal ();
								uiSetting.UIDealLabel.text = "打赏10水晶？";
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else {
								ShrineNoTalk ();
								shrineNumber--;
						}
				} else if (shrineNumber == 10) {
						ShrineNoTalk ();
						shrineNumber--;
				} else if (shrineNumber == 11) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber += 3;
				} else if (shrineNumber == 13) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
						shrineNumber -= 5;
				} else if (shrineNumber == 14) {
						ShrineTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber++;
				} else if (shrineNumber == 15) {
						if (gameNumber.count01 >= 10) {
								ShrineTalk ();
								uiSetting.OpenDeal ();
								uiSetting.UIDealLabel.text = "打赏10水晶？";
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else {
								ShrineNoTalk ();
								shrineNumber--;
						}
				} else if (shrineNumber == 16) {
						ShrineNoTalk ();
						shrineNumber--;
				} else if (shrineNumber == 17) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber += 3;
				} else if (shrineNumber == 19) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
						shrineNumber -= 5;
				} else if (shrineNumber == 20) {
						ShrineTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber++;
				} else if (shrineNumber == 21) {
						if (gameNumber.count01 >= 10) {
								ShrineTalk ();
								uiSetting.OpenDeal ();
								uiSetting.UIDealLabel.text = "打赏10水晶？";
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else {
								ShrineNoTalk ();
								shrineNumber--;
						}
				} else if (shrineNumber == 22) {
						ShrineNoTalk ();
						shrineNumber--;
				} else if (shrineNumber == 23) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber += 3;
				} else if (shrineNumber == 25) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
						shrineNumber -= 5;
				} else if (shrineNumber == 26) {
						ShrineTalk ();
						shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
						shrineNumber++;
				} else if (shrineNumber == 27) {
						if (gameNumber.count01 >= 10) {
								ShrineTalk ();
								uiSetting.OpenDeal ();
								uiSetting.UIDealLabel.text = "打赏10水晶？";
								shrineTalkLabel.text = "如果您喜欢我的话，尽情打赏我吧。";
								shrineNumber++;
						} else {
								ShrineNoTalk ();
								shrineNumber--;
						}
				} else if (shrineNumber == 28) {
						ShrineNoTalk ();
						shrineNumber--;
				} else if (shrineNumber == 29) {
						// Same reward as the J path, also jumping to 32 so it is granted once per
						// pass.
						ShrineTalk ();
						shrineTalkLabel.text = "您对我真是太好了,这是我对您的一点报答。\n这3份白芍请您务必收下。";
						audioPlay.AudioPlaying ();
						gameNumber.countC += 3;
						shrineNumber += 3;
				} else if (shrineNumber == 31) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
						shrineNumber -= 5;
				} else if (shrineNumber == 32) {
						ShrineTalk ();
						shrineTalkLabel.text = "感谢您一直对我的支持！";
						shrineNumber++;
				} else if (shrineNumber == 50) {
						ShrineTalk ();
						shrineTalkLabel.text = "好可怕，快离开这。";
						shrineNumber++;
				} else if (shrineNumber == 60) {
						ShrineTalk ();
						shrineTalkLabel.text = "土豪，带我走吧。";
						shrineNumber = 60;
				} else {
						// Same catch-all as in Update: hide the panels and decrement.
						ShrineNoTalk ();
						shrineNumber--;
				}
		}

		public void DealOK ()
		{
				// Spends 10 crystals and moves from the deal step to the step after the tip (4 to
				// 5, and so on up to 28 to 29). It relies on the count01 check made when the offer
				// opened. OnTriggerExit steps deals back, so a new visit checks again.
				if (talkPlane.active) {
						gameNumber.count01 -= 10;
						shrineTalkLabel.text = "谢谢您送的气球，谢谢您送的跑车。";
						shrineNumber++;
						uiSetting.CloseDeal ();
				}
		}

		public void DealNO ()
		{
				// Adding 3 lands on the cycle's decline step (4 to 7, 10 to 13, and so on). The J
				// handler for that step moves five back, to the request line.
				if (talkPlane.active) {
						uiSetting.CloseDeal ();
						shrineTalkLabel.text = "您一定会喜欢我的对吧~~";
						shrineNumber += 3;
				}
		}
}
