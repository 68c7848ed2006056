/*
 * Runs a trade conversation. J presses walk shrineNumber through three lines, then an offer of a
 * wreath for 4 countD and 4 countF. The stock check at step 4 either opens uiSetting's deal panel
 * (step 5) or closes the panels and drops to 3 so the request repeats. At 5, J calls DealOK, which
 * takes the items, adds one countFlower and moves to 6; Space calls DealNO, which moves to 8, and
 * the next J returns to 3. A J press on an unhandled step closes the panels and decrements, so end
 * steps alternate with the step below.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShrineTalking2 : MonoBehaviour
{
		public GameObject talkPlane;
		public GameObject shrineTalk;
		public int shrineNumber;
		public UILabel shrineTalkLabel;
		public UISetting uiSetting;
		public GameNumber gameNumber;
	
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
						// Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
						if (shrineNumber == 5) shrineNumber--;
						talkPlane.SetActive (false);
						ShrineNoTalk ();
				}
		}

		void Update()
		{
				if (playerIn) {
						if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 0) {
								ShrineTalk ();
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 1) {
								ShrineTalk ();
								shrineTalkLabel.text = "药没找到，找了好多花，我已经把这一片的花全采了。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 2) {
								ShrineTalk ();
								shrineTalkLabel.text = "我自己编了一个花环，这个花环你一定会喜欢的。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 3) {
								ShrineTalk ();
								shrineTalkLabel.text = "想要吗，我需要4份金银花和4份黄连来交换。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 4) {
								// Both counts must be at least 4. Example: countD = 4 and countF =
								// 3 drops the step to 3.
								if (gameNumber.countD >= 4 && gameNumber.countF >= 4) {
										uiSetting.OpenDeal ();
										uiSetting.UIDealLabel.text = "4份金银花和4份黄连交换花环,是否交易？";
										shrineTalkLabel.text = "美观实用，深得女孩子喜欢。";
										shrineNumber++;
								} else {
										ShrineNoTalk ();
										shrineNumber--;
								}
						} else if (shrineNumber == 5) {
								if (Input.GetKeyDown (KeyCode.J)) {
										ShrineTalk ();
										DealOK ();
								} else if (Input.GetKeyDown (KeyCode.Space)) {
										ShrineTalk ();
										DealNO ();
								}
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 6) {
								// Reached only through DealOK. The next J at 7 hits the catch-all
								// and comes back here, so the line repeats.
								ShrineTalk ();
								shrineTalkLabel.text = "新手装备，花环，Get！";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 8) {
								ShrineNoTalk ();
								shrineTalkLabel.text = "没有花环，就没有女朋友。";
								shrineNumber = 3;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 20) {
								// This class never sets 20 or 30. Each one alternates with the
								// value above it through the catch-all.
								ShrineTalk ();
								shrineTalkLabel.text = "好可怕啊，快跑路啊！";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && shrineNumber == 30) {
								ShrineTalk ();
								shrineTalkLabel.text = "花环给你了，你找到女朋友了吗。";
								shrineNumber++;
						} else if (Input.GetKeyDown (KeyCode.J)) {
								ShrineNoTalk ();
								shrineNumber--;
						}
				}
		}

		public void ShrineTalk ()
		{
				if (talkPlane.active) {
						shrineTalk.SetActive (true);
				} 
		}

		public void ShrineNoTalk ()
		{
				shrineTalk.SetActive (false);
				uiSetting.CloseDeal ();
		}

		public void UIShrineTalk ()
		{
				if (shrineNumber == 0) {
						shrineNumber++;
				}
				if (shrineNumber == 1) {
						shrineTalkLabel.text = "药没找到，找了好多花，我已经把这一片的花全采了。";
						shrineNumber++;
				} else if (shrineNumber == 2) {
						shrineTalkLabel.text = "我自己编了一个花环，这个花环你一定会喜欢的。";
						shrineNumber++;
				} else if (shrineNumber == 3) {
						shrineTalkLabel.text = "想要吗，我需要4份金银花和4份黄连来交换。";
						shrineNumber++;
				} else if (shrineNumber == 4) {
						if (gameNumber.countD >= 4 && gameNumber.countF >= 4) {
								uiSetting.OpenDeal ();
								uiSetting.UIDealLabel.text = "4份金银花和4份黄连交换花环,是否交易？";
								shrineTalkLabel.text = "美观实用，深得女孩子喜欢。";
								shrineNumber++;
						} else {
								ShrineNoTalk ();
								shrineNumber--;
						}
				} else if (shrineNumber == 5) {
						// The button path has no accept. It steps back to 4, so the next press
						// re-checks stock.
						ShrineTalk ();
						shrineNumber--;
				} else if (shrineNumber == 6) {
						ShrineTalk ();
						shrineTalkLabel.text = "新手装备，花环，Get！";
						shrineNumber++;
				} else if (shrineNumber == 8) {
						ShrineNoTalk ();
						shrineTalkLabel.text = "没有花环，就没有女朋友。";
						shrineNumber = 3;
				} else if (shrineNumber == 20) {
						ShrineTalk ();
						shrineTalkLabel.text = "好可怕啊，快跑路啊！";
						shrineNumber++;
				} else if (shrineNumber == 30) {
						ShrineTalk ();
						shrineTalkLabel.text = "花环给你了，你找到女朋友了吗。";
						// Stays at 30, so every press repeats this line.
						shrineNumber = 30;
				} else {
						ShrineNoTalk ();
						shrineNumber--;
				}
		}

		public void DealOK ()
		{
				// Relies on the stock check at step 4. OnTriggerExit moves 5 back to 4, so a fresh
				// visit checks again.
				if (talkPlane.active) {
						gameNumber.countF -= 4;
						gameNumber.countD -= 4;
						gameNumber.countFlower++;
						shrineTalkLabel.text = "新手装备，花环，Get！";
						shrineNumber++;
						uiSetting.CloseDeal ();
				}
		}

		public void DealNO ()
		{
				if (talkPlane.active) {
						uiSetting.CloseDeal ();
						shrineTalkLabel.text = "没有花环，就没有女朋友。";
						// 5 + 3 = 8, and the J handler for step 8 resets to 3 for another offer.
						shrineNumber += 3;
				}
		}
}
