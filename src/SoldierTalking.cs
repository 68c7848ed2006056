/*
 * Gives a guard's dialogue. Inside the trigger, J presses move soldierNumber through short line
 * sequences, and UISoliderTalk does the same from a button. Steps 0 to 2 give the closed-tower
 * line; at 2 the catch-all falls back to 1, so the line repeats. Steps 10 to 12 form a loop that
 * starts only when soldierNumber is set to 10 from outside; 12 hides the panel and returns to 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoldierTalking : MonoBehaviour
{
		public GameObject talkPlane;
		public GameObject soldierTalk;
		/// <summary>
		/// Values outside 0-2 and 10-12 fall to the catch-all, which hides the panel and
		/// decrements.
		/// </summary>
		public int soldierNumber;
		public UILabel soldierTalkLabel;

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
						SoldierNoTalk ();
				}
		}

		void Update()
		{
				if (playerIn) {
						if (Input.GetKeyDown (KeyCode.J) && soldierNumber == 0) {
								SoldierTalk ();
								soldierNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && soldierNumber == 1) {
								SoldierTalk ();
								soldierTalkLabel.text = "国王塔暂不开放，闲人免进。";
								soldierNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && soldierNumber == 10) {
								SoldierTalk ();
								soldierTalkLabel.text = "欢迎光临国王塔。";
								soldierNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && soldierNumber == 11) {
								SoldierTalk ();
								soldierTalkLabel.text = "雾霾太大，小心地滑。";
								soldierNumber++;
						} else if (Input.GetKeyDown (KeyCode.J) && soldierNumber == 12) {
								// Hides the panel but resets to 10, so the next J opens the
								// welcome line again.
								SoldierNoTalk ();
								soldierTalkLabel.text = "欢迎光临国王塔。";
								soldierNumber = 10;
						} else if (Input.GetKeyDown (KeyCode.J)) {
								SoldierNoTalk ();
								soldierNumber--;
						}
				}
		}

		public void SoldierTalk ()
		{
				if (talkPlane.active) {
						soldierTalk.SetActive (true);
				} 
		
		}

		public void SoldierNoTalk ()
		{
				soldierTalk.SetActive (false);
		}

		public void UISoliderTalk ()
		{
				// Falls through into the next check, so one press from 0 shows the first line and
				// ends at 2.
				if (soldierNumber == 0) {
						soldierNumber++;
				}
				if (soldierNumber == 1) {
						soldierTalkLabel.text = "国王塔暂不开放，闲人免进。";
						soldierNumber++;
				} else if (soldierNumber == 10) {
						SoldierTalk ();
						soldierTalkLabel.text = "欢迎光临国王塔。";
						soldierNumber++;
				} else if (soldierNumber == 11) {
						SoldierTalk ();
						soldierTalkLabel.text = "雾霾太大，小心地滑。";
						soldierNumber++;
				} else if (soldierNumber == 12) {
						SoldierNoTalk ();
						soldierTalkLabel.text = "欢迎光临国王塔。";
						soldierNumber = 10;
				} else {
						SoldierNoTalk ();
						soldierNumber--;
				}
		}
}
