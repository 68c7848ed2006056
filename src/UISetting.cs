/*
 * Runs the in-game interface from one component. Each frame it refreshes the crystal count and
 * reacts to keys: Escape toggles the settings menu, M steps the map, B toggles the bag, and J
 * advances a four-step rescue dialogue while flowerGirl is active. It also unlocks an achievement
 * once the count reaches 100. Toggle state is held in settingNumber, bagNumber and cameraNumber,
 * so repeated presses alternate or cycle a panel. The map, bag and dialogue steps switch the
 * PlayerMove component on Player on or off.
 */
using UnityEngine;

public class UISetting : MonoBehaviour
{
	public GameObject UIMenu;
	public GameNumber count01;
	public UILabel countLabel;

	public GameObject UIHelp;
	public GameObject blackAgain;
	public GameObject blackClose;
	public GameObject flowerGirl;
	/// <summary>
	/// Dialogue step from 0 to 3. Step 3 does not increment it, but it hides flowerGirl, which ends
	/// the J handling in Update.
	/// </summary>
	public int flowerGirlNumber;
	public UILabel flowerGirlLabel;
	public GameObject black;
	public GameObject Player;
	public GameObject judge;
	public GameObject main;
	public GameObject newCollider;
	public UILabel judgeLabel;

	public GameObject bag;   
	/// <summary>
	/// 0 means the bag is closed and 1 means it is open. OpenBag flips it between the two.
	/// </summary>
	private float bagNumber;
	/// <summary>
	/// 0 means the settings menu is hidden and 1 means it is shown. Update flips it on Escape.
	/// </summary>
	private float settingNumber;
	public GameObject bagBag;    //背包
	public GameObject getGet;    //抓药
	public UILabel AAALabel;
	public UILabel BBBLabel;
	public UILabel CCCLabel;
	public UILabel DDDLabel;
	public UILabel EEELabel;
	public UILabel FFFLabel;
	public UILabel GGGLabel;
	public UILabel HHHLabel;
	public UILabel IIILabel;
	public UILabel JJJLabel;
	public UILabel KKKLabel;
	public UILabel LLLLabel;
	public UILabel MMMLabel;
	public UILabel FishLabel;
	public UILabel BoxLabel;
	public UILabel FlowerLabel;
	public UILabel MoneyLabel;

	public GameObject UIDeal;
	public UILabel UIDealLabel;

	public FollowPlayer camera;     //摄像机
	/// <summary>
	/// Map stage. CameraMap cycles it 0, 1, 2 and back to 0.
	/// </summary>
	private float cameraNumber;
	public GameObject mapButton;
	public GameObject bigMap;
	public GameObject bigMapSelf;
	public GameObject bigMapBack;
	public GameObject bagButton;    //背包按钮

	public GameObject achrievementA;
	public GameObject achrievementB;
	public AudioPlay audioPlay;
	/// <summary>
	/// Stays 0 until the 100-crystal achievement fires, then becomes 1 so the achievement fires
	/// only once.
	/// </summary>
	public int achrievement01;

	public PlayerMove player;
	public GameSave gameSave;
	public ItemFlash itemFlash;

	public GameObject cameraCamera;
	public AndroidTouh androidTouh;
	/// <summary>
	/// Set to 1 by the first map stage and to 0 by the second. Update reads it to decide whether to
	/// disable camera.
	/// </summary>
	public float cameraCount;
	private float dis;

	public void OpenSetting()
	{
		UIMenu.SetActive (true);
	}

	public void CloseSetting()
	{
		UIMenu.SetActive (false);
	}

	public void gameExit()
	{
		Application.Quit ();
	}

	void Update()
	{
		countLabel.text = "水晶数:" + count01.count01;

		// Vertical gap between the camera object and the player. In the first map stage, a gap
		// above 99 disables the FollowPlayer component.
		dis = cameraCamera.transform.position.y - player.transform.position.y;
		if (cameraCount == 1 && dis > 99f)
		{
			camera.enabled = false;
		}


		// Performs the same four steps as UIFlowerTalking, triggered by the J key instead of a
		// call.
		if (flowerGirl.active == true)
		{
			if (Input.GetKeyDown (KeyCode.J) && flowerGirlNumber == 0)
			{
				flowerGirlLabel.text = "咳咳，这里发生了什么，\n咳咳，怎么还有个人倒在这！！";
				main.SetActive (true);
				judge.gameObject.GetComponent<Talking> ().judgeNumber = 9;
				judgeLabel.text = "你醒了傻孩子，黑森林里可是充满了危险的，你行事要更小心才是。";
				flowerGirlNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J) && flowerGirlNumber == 1)
			{
				flowerGirlLabel.text = "救命啊！！咳咳，坚持住！！";
				// Moves the player to a fixed world position before the next line of the dialogue.
				Player.transform.position = new Vector3 (51.45f,-10.02f,284.07f);
				flowerGirlNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J) && flowerGirlNumber == 2)
			{
				flowerGirlLabel.text = "咳咳，我会把你救出去的，咳咳。。。。。。。。。。";
				newCollider.SetActive (true);
				flowerGirlNumber++;
			}
			else if (Input.GetKeyDown (KeyCode.J) && flowerGirlNumber == 3)
			{
				// Final step: restores movement at height 17.13 and speed 15, swaps the black
				// objects, hides flowerGirl, and shows the map and bag buttons.
				Player.gameObject.GetComponent<PlayerMove> ().enabled = true;
				Player.gameObject.GetComponent<CharacterController> ().height = 17.13f;
				Player.gameObject.GetComponent<PlayerMove> ().speed = 15f;
				black.SetActive (false);
				blackClose.SetActive (true);
				blackAgain.SetActive (false);
				flowerGirl.SetActive (false);
				mapButton.SetActive (true);
				bagButton.SetActive (true);
			}
		}

		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if (settingNumber == 0)
			{
				OpenSetting ();
				settingNumber++;
			}
			else if (settingNumber == 1)
			{
				CloseSetting ();
				settingNumber--;
			}
		}
		if (Input.GetKeyDown (KeyCode.M))
		{
			CameraMap ();
		}
		if (Input.GetKeyDown (KeyCode.B))
		{
			OpenBag ();
		}
		// Checked every frame, but achrievement01 makes the body run once. It also records the
		// unlock in gameSave as achrievementCountD = 1.
		if (count01.count01 >= 100 && achrievement01 == 0)
		{
			achrievementA.SetActive (true);
			achrievementB.SetActive (false);
			audioPlay.AudioPlaying ();
			achrievement01++;
			gameSave.achrievementCountD = 1;
		}





	}

	public void OpenUIHelp()
	{
		UIHelp.SetActive (true);
	}

	public void CloseUIHelp()
	{
		UIHelp.SetActive (false);
	}

	public void BlackAgain()
	{
		blackAgain.SetActive (true);
	}

	public void ShowFlowerGirl()
	{
		flowerGirl.SetActive (true);
	}

	/// <summary>
	/// Each call advances the dialogue by one step, so a caller such as a button needs four calls
	/// to finish it.
	/// </summary>
	public void UIFlowerTalking()
	{

		if (flowerGirlNumber == 0)
		{
			flowerGirlLabel.text = "咳咳，这里发生了什么，\n咳咳，怎么还有个人倒在这！！";
			main.SetActive (true);
			judge.gameObject.GetComponent<Talking> ().judgeNumber = 9;
			judgeLabel.text = "你醒了傻孩子，黑森林里可是充满了危险的，你行事要更小心才是。";
			flowerGirlNumber++;
		}
		else if (flowerGirlNumber == 1)
		{
			flowerGirlLabel.text = "救命啊！！咳咳，坚持住！！";
			Player.transform.position = new Vector3 (51.45f,-10.02f,284.07f);
			flowerGirlNumber++;
		}
		else if (flowerGirlNumber == 2)
		{
			flowerGirlLabel.text = "咳咳，我会把你救出去的，咳咳。。。。。。。。。。";
			newCollider.SetActive (true);
			flowerGirlNumber++;
		}
		else if (flowerGirlNumber == 3)
		{
			Player.gameObject.GetComponent<PlayerMove> ().enabled = true;
			Player.gameObject.GetComponent<CharacterController> ().height = 17.13f;
			Player.gameObject.GetComponent<PlayerMove> ().speed = 15f;
			black.SetActive (false);
			blackClose.SetActive (true);
			blackAgain.SetActive (false);
			flowerGirl.SetActive (false);
			mapButton.SetActive (true);
			bagButton.SetActive (true);
		}
	}

	/// <summary>
	/// The first call opens the bag and freezes movement. It fills every label from count01 and
	/// hides the map button while the bag is open. The next call closes the bag and undoes both.
	/// </summary>
	public void OpenBag()
	{
		if (bagNumber == 0)
		{
			bag.SetActive (true);
			bagNumber++;
			Player.gameObject.GetComponent<PlayerMove> ().enabled = false;
			AAALabel.text = "灵芝*" + count01.countA;
			BBBLabel.text = "枇杷叶*" + count01.countB;
			CCCLabel.text = "白芍*" + count01.countC;
			DDDLabel.text = "金银花*" + count01.countD;
			EEELabel.text = "百合*" + count01.countE;
			FFFLabel.text = "黄连*" + count01.countF;
			GGGLabel.text = "当归*" + count01.countG;
			HHHLabel.text = "党参*" + count01.countH;
			IIILabel.text = "天麻*" + count01.countI;
			JJJLabel.text = "人参*" + count01.countJ;
			KKKLabel.text = "三七*" + count01.countK;
			LLLLabel.text = "枸杞*" + count01.countL;
			MMMLabel.text = "冬虫夏草*" + count01.countM;
			FishLabel.text = "烤鱼*" + count01.countFish;
			BoxLabel.text = "宝箱*" + count01.countBox;
			FlowerLabel.text = "鲜花*" + count01.countFlower;
			MoneyLabel.text = "水晶*" + count01.count01;
			mapButton.SetActive (false);
			itemFlash.ItemIconShow ();
		}
		else if (bagNumber == 1)
		{
			bag.SetActive (false);
			bagNumber--;
			Player.gameObject.GetComponent<PlayerMove> ().enabled = true;
			mapButton.SetActive (true);
		}
	}

	/// <summary>
	/// Switches to the bagBag panel from getGet and refreshes the same labels as OpenBag, so counts
	/// changed since opening are shown.
	/// </summary>
	public void BagBag()
	{
		bagBag.SetActive (true);
		getGet.SetActive (false);
		AAALabel.text = "灵芝*" + count01.countA;
		BBBLabel.text = "枇杷叶*" + count01.countB;
		CCCLabel.text = "白芍*" + count01.countC;
		DDDLabel.text = "金银花*" + count01.countD;
		EEELabel.text = "百合*" + count01.countE;
		FFFLabel.text = "黄连*" + count01.countF;
		GGGLabel.text = "当归*" + count01.countG;
		HHHLabel.text = "党参*" + count01.countH;
		IIILabel.text = "天麻*" + count01.countI;
		JJJLabel.text = "人参*" + count01.countJ;
		KKKLabel.text = "三七*" + count01.countK;
		LLLLabel.text = "枸杞*" + count01.countL;
		MMMLabel.text = "冬虫夏草*" + count01.countM;
		FishLabel.text = "烤鱼*" + count01.countFish;
		BoxLabel.text = "宝箱*" + count01.countBox;
		FlowerLabel.text = "鲜花*" + count01.countFlower;
		MoneyLabel.text = "水晶*" + count01.count01;
		itemFlash.ItemIconShow ();

	}

	public void GetGet()
	{
		bagBag.SetActive (false);
		getGet.SetActive (true);
	}

	public void OpenDeal()
	{
		UIDeal.SetActive (true);
	}

	public void CloseDeal()
	{
		UIDeal.SetActive (false);
	}

	/// <summary>
	/// Stage 0 freezes movement, sets camera.a to 100, enables androidTouh and arms the height
	/// check in Update. Stage 1 sets camera.a to 20, re-enables camera, shows the big map with the
	/// player marker and hides the bag button. Stage 2 restores movement and hides the map.
	/// </summary>
	public void CameraMap()
	{
		if (cameraNumber == 0)
		{
			Player.gameObject.GetComponent<PlayerMove> ().enabled = false;
			camera.a = 100f;
			cameraNumber++;
			androidTouh.enabled = true;
			cameraCount = 1f;
		}
		else if (cameraNumber == 1)
		{
			Player.gameObject.GetComponent<PlayerMove> ().enabled = false;
			camera.a = 20f;
			bigMap.SetActive (true);
			bigMapBack.SetActive (true);
			SelfPosition ();
			bagButton.SetActive (false);
			cameraNumber++;
			cameraCount = 0f;
			camera.enabled = true;
			androidTouh.enabled = false;
		}
		else if (cameraNumber == 2)
		{
			// Subtracting 2 from stage 2 returns the cycle to stage 0.
			cameraNumber = cameraNumber - 2;
			Player.gameObject.GetComponent<PlayerMove> ().enabled = true;
			bigMap.SetActive (false);
			bigMapBack.SetActive (false);
			bagButton.SetActive (true);
		}
	}

	/// <summary>
	/// Maps the player's world x and z to the marker's local position on the big map, with both
	/// axes inverted. Player at (52, 297) gives marker (-111, 37). Player at (62, 307) gives A = B
	/// = 10, so the marker is at (-111 - 12.2, 37 - 13.35) = (-123.2, 23.65).
	/// </summary>
	public void SelfPosition()
	{
		float positionA = Player.transform.position.x - 52;
		float positionB = Player.transform.position.z - 297;
		float positionC = -111 - positionA * 1.22f;
		float positionD = 37 - positionB * 1.335f;
		bigMapSelf.transform.localPosition = new Vector3 (positionC,positionD,0);
	}

}
