/*
 * Runs the same trigger-and-J-key conversation pattern as NunTalking, for a nurse. The public step
 * counter picks each line. Step 3 adds three each to GameNumber.countB and countF and plays a
 * sound. UINurseTalk walks the same steps for a UI button, and NurseTalking2 reads this script's
 * nurseNumber to decide whether its hand-in step may run.
 */
using UnityEngine;

public class NurseTalking : MonoBehaviour {

    public GameObject talkPlane;
    public GameObject nurseTalk;
    //分段对话
    public int nurseNumber;

    public UILabel nurseTalkLabel;
    public GameNumber gameNumber;
    public AudioPlay audioPlay;

    // Set while the player stands in the trigger; the keys are read once a frame in Update.
    bool playerIn;

    private void OnTriggerEnter(Collider e)
    {
        if (e.gameObject.tag == "Player")
        {
            playerIn = true;
            talkPlane.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider a)
    {
        if (a.gameObject.tag == "Player")
        {
            playerIn = false;
            talkPlane.SetActive(false);
            // Hiding the bubble on exit keeps it from lingering; the counter is left as is.
            NurseNoTalk();
        }
    }

    private void Update()
    {
        if (playerIn)
        {
            if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 0)
            {
                NurseTalk();
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 1)
            {
                NurseTalk();
                nurseTalkLabel.text = "呼~~已经为你恢复了全部血量。哦，我老忘了游戏没有血量设定。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 2)
            {
                NurseTalk();
                nurseTalkLabel.text = "自己真是太辛苦了，你也要有所回报好吗。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 3)
            {
                NurseTalk();
                nurseTalkLabel.text = "3份枇杷叶,3份黄连,请帮我带给花园城的护士大人雪妍。";
                // This grant runs once per walk from 0, since past step 3 the counter only swings
                // between 4 and 5.
                nurseNumber++;
                gameNumber.countB += 3;
                gameNumber.countF += 3;
                audioPlay.AudioPlaying();
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 4)
            {
                NurseTalk();
                nurseTalkLabel.text = "救人一命胜造七级浮屠，我好敬佩自己。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 20)
            {
                NurseTalk();
                nurseTalkLabel.text = "好可怕，快跑啊！";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 30)
            {
                NurseTalk();
                nurseTalkLabel.text = "治疗术！圣光术！恭喜你满血恢复。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                NurseNoTalk();
                nurseNumber--;
            }
        }
    }

    public void NurseTalk()
    {
        if (talkPlane.active)
        {
            nurseTalk.SetActive(true);
        }
    }

    public void NurseNoTalk()
    {
        nurseTalk.SetActive(false);
    }

    public void UINurseTalk()
    {
        //分段对话
        if (nurseNumber == 0)
        {
            nurseNumber++;
        }

        //对话内容
        if (nurseNumber == 1)
        {
            // Steps 1–4 here only change the label text; the bubble's visibility is left as it is.
            nurseTalkLabel.text = "呼~~已经为你恢复了全部血量。哦，我老忘了游戏没有血量设定。";
            nurseNumber++;
        }
        else if (nurseNumber == 2)
        {
            nurseTalkLabel.text = "自己真是太辛苦了，你也要有所回报好吗。";
            nurseNumber++;
        }
        else if (nurseNumber == 3)
        {
            nurseTalkLabel.text = "3份枇杷叶,3份黄连,请帮我带给花园城的护士大人雪妍。";
            nurseNumber++;
            gameNumber.countB += 3;
            gameNumber.countF += 3;
            audioPlay.AudioPlaying();
        }
        else if (nurseNumber == 4)
        {
            nurseTalkLabel.text = "救人一命胜造七级浮屠，我好敬佩自己。";
            nurseNumber++;
        }
        else if (nurseNumber == 20)
        {
            NurseTalk();
            nurseTalkLabel.text = "好可怕，快跑啊！";
            nurseNumber++;
        }
        else if (nurseNumber == 30)
        {
            NurseTalk();
            nurseTalkLabel.text = "治疗术！圣光术！恭喜你满血恢复。";
            // The counter is held at 30, so every call repeats this line.
            nurseNumber = 30;
        }
        else
        {
            NurseNoTalk();
            nurseNumber--;
        }
    }
}
