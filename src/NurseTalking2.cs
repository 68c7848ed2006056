/*
 * Runs the conversation for a second nurse who takes in the items that NurseTalking hands out. J
 * presses inside the trigger, or calls to UINurseTalk from a UI button, step through the lines by
 * the public counter. Step 4 is a gate that checks NurseTalking's counter and the shared
 * GameNumber counts. If it passes, three each of countB and countF are removed, and step 6 later
 * gives three of countC with a sound. If it fails, the counter drops back so the player can retry.
 * Leaving the trigger hides the panel and the bubble but keeps progress.
 */
using UnityEngine;

public class NurseTalking2 : MonoBehaviour {

    public GameObject talkPlane;
    public GameObject nurseTalk;
    //分段对话
    public int nurseNumber;

    public UILabel nurseTalkLabel;
    public GameNumber gameNumber;
    public AudioPlay audioPlay;

    /// <summary>
    /// This is the other nurse script; only its nurseNumber is read, at step 4.
    /// </summary>
    public NurseTalking nurse;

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
                nurseTalkLabel.text = "那一年，因为房价太贵，大家改革拆房子，结果把医院都拆了。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 2)
            {
                NurseTalk();
                nurseTalkLabel.text = "如果我有能力，我一定要把大家的脑子都修一修。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 3)
            {
                NurseTalk();
                nurseTalkLabel.text = "话说我的一个傻瓜下属出去采药了，我很担心她啊。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 4)
            {
                // All three conditions must hold: the other nurse's counter at 3 or more, and at
                // least 3 in each of countB and countF. That way the subtraction below leaves both
                // counts at zero or above.
                if (nurse.nurseNumber>=3 && gameNumber.countB>=3 && gameNumber.countF >=3)
                {
                    NurseTalk();
                    nurseTalkLabel.text = "你见到阿库娅了吗？她果然还是给你治疗了。";
                    gameNumber.countB -= 3;
                    gameNumber.countF -= 3;
                    nurseNumber++;
                }
                else
                {
                    // On failure the bubble is hidden and the counter drops to 3. The next press
                    // replays the step-3 line and returns to 4, so every second press retries the
                    // check. With countB at 2, the counter goes 4→3→4→3 until the player holds 3.
                    NurseNoTalk();
                    nurseNumber --;
                }
                
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 5)
            {
                NurseTalk();
                nurseTalkLabel.text = "谢谢你带来的这些药材，我们正需要呢。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 6)
            {
                NurseTalk();
                nurseTalkLabel.text = "这3份白芍送给你吧，出门在外要照顾好自己。";
                // Step 6 can only be reached through a passed gate, and later the counter cycles
                // between 7 and 8, so this gift is given once per walk from 0.
                gameNumber.countC += 3;
                audioPlay.AudioPlaying();
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 7)
            {
                NurseTalk();
                nurseTalkLabel.text = "开发者大人没给我们设置血量，或许是他希望我们活得久一点。。也可能是他比较懒。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 20)
            {
                NurseTalk();
                nurseTalkLabel.text = "其实不用着急，这游戏不会有失败的。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 21)
            {
                NurseTalk();
                nurseTalkLabel.text = "啥时候想通关了，就去救公主。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nurseNumber == 30)
            {
                NurseTalk();
                nurseTalkLabel.text = "游戏虽一般，但这里没有998没有SSR。";
                nurseNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                // Unlisted steps hide the bubble and back up one. 8 falls to 7 and the next press
                // replays the step-7 line; 22 falls to 21 and 31 to 30.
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
            // Steps 1–3 here only set the label text; they leave the bubble's visibility
            // unchanged.
            nurseTalkLabel.text = "那一年，因为房价太贵，大家改革拆房子，结果把医院都拆了。";
            nurseNumber++;
        }
        else if (nurseNumber == 2)
        {
            nurseTalkLabel.text = "如果我有能力，我一定要把大家的脑子都修一修。";
            nurseNumber++;
        }
        else if (nurseNumber == 3)
        {
            nurseTalkLabel.text = "话说我的一个傻瓜下属出去采药了，我很担心她啊。";
            nurseNumber++;
        }
        else if (nurseNumber == 4)
        {
            // The gate matches Update's step 4: the same checks, the same removal of three each,
            // and the same fallback to 3 on failure.
            if (nurse.nurseNumber >= 3 && gameNumber.countB >= 3 && gameNumber.countF >= 3)
            {
                NurseTalk();
                nurseTalkLabel.text = "你见到阿库娅了吗？她果然还是给你治疗了。";
                gameNumber.countB -= 3;
                gameNumber.countF -= 3;
                nurseNumber++;
            }
            else
            {
                NurseNoTalk();
                nurseNumber--;
            }

        }
        else if (nurseNumber == 5)
        {
            NurseTalk();
            nurseTalkLabel.text = "谢谢你带来的这些药材，我们正需要呢。";
            nurseNumber++;
        }
        else if (nurseNumber == 6)
        {
            NurseTalk();
            nurseTalkLabel.text = "这3份白芍送给你吧，出门在外要照顾好自己。";
            gameNumber.countC += 3;
            audioPlay.AudioPlaying();
            nurseNumber++;
        }
        else if (nurseNumber == 7)
        {
            NurseTalk();
            nurseTalkLabel.text = "开发者大人没给我们设置血量，或许是他希望我们活得久一点。。也可能是他比较懒。";
            nurseNumber++;
        }
        else if (nurseNumber == 20)
        {
            NurseTalk();
            nurseTalkLabel.text = "其实不用着急，这游戏不会有失败的。";
            nurseNumber++;
        }
        else if (nurseNumber == 21)
        {
            NurseTalk();
            nurseTalkLabel.text = "啥时候想通关了，就去救公主。";
            nurseNumber++;
        }
        else if (nurseNumber == 30)
        {
            NurseTalk();
            nurseTalkLabel.text = "游戏虽一般，但这里没有998没有SSR。";
            // The counter is held at 30, so repeated calls keep showing this line.
            nurseNumber = 30;
        }
        else
        {
            NurseNoTalk();
            nurseNumber--;
        }
    }
}
