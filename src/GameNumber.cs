/*
 * Holds shared counters. Each Count method increments one field and calls audioPlay.AudioPlaying,
 * and pickups such as GameCountA call them on contact. DinoTrebleTalking reads countFish and
 * trades it for countE. The three BlackSave methods load build scenes 6, 5 and 7.
 */
using UnityEngine;

public class GameNumber : MonoBehaviour {

		public int count01;

		public int countA;
		

		public int countB;
		

		public int countC;
		

		public int countD;
		
		/// <summary>
		/// Besides CountEEE, DealOK in DinoTrebleTalking adds 4 per trade.
		/// </summary>
		public int countE;
		
		
		public int countF;
		
		public int countG;
		

		public int countH;

		public int countI;

		public int countJ;		

		public int countK;		
		
		public int countL;

		public int countM;


		/// <summary>
		/// Decremented by DealOK. DinoTrebleTalking's state-3 step asks for a fish when this is 0
		/// and offers the trade when it is 1 or more.
		/// </summary>
		public int countFish;

		public int countBox;

		public int countFlower;

		public float timberTimeCount;
		public float timberNumber;

		/// <summary>
		/// Each Count method calls this after incrementing, so every counted item is followed by
		/// AudioPlaying.
		/// </summary>
		public AudioPlay audioPlay;

		public void Count01(){
		
				count01 ++;
		audioPlay.AudioPlaying();
		
		}


		
		
		
		public void CountAAA(){
		
				countA ++;
		audioPlay.AudioPlaying();
		
		}

		

		
		
		
		public void CountBBB(){
		
				countB ++;
		audioPlay.AudioPlaying();
		
		}
		

		
		
		
		
		public void CountCCC(){
		
				countC ++;
		audioPlay.AudioPlaying();
		
		}
		

		
		
		
		public void CountDDD(){
		
				countD ++;
		audioPlay.AudioPlaying();
		
		}
		
		
		
		
		
		public void CountEEE(){
		
				countE ++;
		audioPlay.AudioPlaying();
		
		}
		
		
		
		
		public void CountFFF(){
		
				countF ++;
		audioPlay.AudioPlaying();
		
		}
		
		
		
		
		public void CountGGG(){
		
				countG ++;
		audioPlay.AudioPlaying();
		
		}

		
		
		
		
		
		
		public void CountHHH(){
				
				countH ++;
		audioPlay.AudioPlaying();
				
		}

	
		
		
		
		
		
		public void CountIII(){
				
				countI ++;
		audioPlay.AudioPlaying();
				
		}
	

		
		
		
		
		
		
		public void CountJJJ(){
				
				countJ ++;
		audioPlay.AudioPlaying();
				
		}
		

		
		
		
		
		
		
		public void CountKKK(){
				
				countK ++;
		audioPlay.AudioPlaying();
				
		}
		

		
		
		
		
		
		
		public void CountLLL(){
				
				countL ++;
		audioPlay.AudioPlaying();
				
		}
		
		

		
		
		
		
		
		
		public void CountMMM(){
				
				countM ++;
		audioPlay.AudioPlaying();
				
		}


		

		
		
		
		
		
		
		public void CountFish(){
				
				countFish ++;
		audioPlay.AudioPlaying();
				
		}
		

		
		
		
		
		
		
		public void CountBox(){
				
				countBox ++;
		audioPlay.AudioPlaying();
				
		}
		
		
		
		
		
		
		
		public void CountFlower(){
				
				countFlower ++;
		audioPlay.AudioPlaying();
				
		}
		
				

			
			/// <summary>
			/// Loads by build index, so reordering the build scene list changes which scene each of
			/// these opens.
			/// </summary>
			public void BlackSaveSelf(){
				
			Application.LoadLevel (6);
				
			}
			
			public void BlackSaveGirl(){

			Application.LoadLevel (5);
		
			}

		public void BlackSaveAll(){
			
			Application.LoadLevel (7);
			
		}
}
