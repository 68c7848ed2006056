/*
 * Runs one NPC's dialogue as a state machine held in redHoodNumber. The trigger callbacks track
 * whether the player is in range and show or hide talkPlane. While the player is in range, each J
 * press in Update shows one line and moves the state; UIRedHoodTalk walks the same states for a
 * click. State 4 is a trade gate that reads and writes GameNumber and the RedHoodTalking
 * component, and state 20, which SamurTalking's first deal sets, holds a special line.
 */
using UnityEngine;

public class RedHoodTalking2 : MonoBehaviour
{
    public GameObject talkPlane;//对话UI框体
    public GameObject redHoodTalk;//对话文字框体
    public int redHoodNumber;//对话顺序
    public UILabel redHoodTalkLabel;//对话文字标签
    public GameNumber gameNumber;
    public AudioPlay audioPlay;
    /// <summary>
    /// The state 4 gate needs its redHoodNumber to be at least 3, and a successful trade writes 6
    /// into it.
    /// </summary>
    public RedHoodTalking redHood;
    // Set while the player stands in the trigger; the keys are read once a frame in Update.
    bool playerIn;

    private void OnTriggerEnter(Collider e)
    {
        //如果碰撞体的标签名为Player，打开talkPlane
        if (e.gameObject.tag == "Player")
        {
            playerIn = true;
            talkPlane.SetActive(true);
        }


    }
    private void OnTriggerExit(Collider a)
    {
        //如果碰撞体的标签名为Player，关闭talkPlane
        if (a.gameObject.tag == "Player")
        {
            playerIn = false;
            talkPlane.SetActive(false);
            // Only the boxes are hidden; redHoodNumber is kept, so the next visit resumes where
            // the dialogue stopped.
            RedHoodNoTalk();
        }
    }


    //如果角色与碰撞体处于碰撞状态,处理键盘按值，改变值，从而改变对话
    private void Update()
    {
        //如果碰撞体的标签名为Player，执行以下脚本
        if (playerIn)
        {
            //按下‘J键’头像对话触发
            if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 0)
            {
                // State 0 sets no text, so the box shows whatever the label already holds.
                RedHoodTalk();
                redHoodNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 1)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "为了躲避大灰狼，我们一家从森林那边搬了过来。";
                redHoodNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 2)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "没想到这边确实瘟疫蔓延，我得了重病，咳咳。";
                redHoodNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 3)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "还好我有个很懂事的妹妹，她在帮我寻找药材，我很担心她。";
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 4)
            {
                // 交易内容判断，根据结果进行 redHoodNumber + 1或者 - 1
                if (redHood.redHoodNumber >= 3 && gameNumber.countB >= 3 && gameNumber.countD >= 3)
                {
                    RedHoodTalk();
                    redHoodTalkLabel.text = "这是妹妹带给我的吗？\n她没事真是太好了！";
                    // The trade takes 3 of each; for example, countB 5 and countD 3 become 2 and
                    // 0.
                    gameNumber.countB -= 3;
                    gameNumber.countD -= 3;
                    redHood.redHoodNumber = 6;
                    redHoodNumber++;

                }
                else
                {
                    //原地不动
                    RedHoodNoTalk();
                    // On failure the state drops to 3, so the next J repeats the sister line and
                    // returns to 4, which checks the counts again.
                    redHoodNumber -= 1;
                }
            }


            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 5)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "这是以前剩下的一些白芍，送给你吧。";
                gameNumber.countC+= 3;
                audioPlay.AudioPlaying();
                redHoodNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 6)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "真是太感谢您了！";
                // State 7 has no branch, so the next J hits the catch-all and drops to 6. The
                // press after that repeats the thanks, so the dialogue ends in this two-press
                // loop.
                redHoodNumber++;
            }
            //特殊对话文字
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 20)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "能不能让我动起来啊，我要去找我妹妹！";
                redHoodNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 30)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "游戏全程我都站在这，很累的。";
                redHoodNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J))
            {
                // This catch-all covers 7, 21, 31 and any unlisted value: it hides the box and
                // steps back one, so the previous line plays again on the next press.
                RedHoodNoTalk();
                redHoodNumber -= 1;
            }
        }
    }
    //赋值方式触发，触发NPC头像对话UI
    public void RedHoodTalk()
    {
        // This shows the text box only while talkPlane is active; otherwise callers still change
        // the state and label, but nothing appears.
        if (talkPlane.active)
        {
            redHoodTalk.SetActive(true);
        }

    }
    public void RedHoodNoTalk()
    {
        redHoodTalk.SetActive(false);
    }


    /// <summary>
    /// /UI点击触发NPC对话
    /// </summary>
    public void UIRedHoodTalk()
    {

        // This is a separate if, so a first click moves 0 to 1, runs the state 1 branch in the
        // same call and ends at 2.
        if (redHoodNumber == 0)
        {
            redHoodNumber++;
        }

        if (redHoodNumber == 1)
        {
            // States 1 to 3 set the label without calling RedHoodTalk, so they rely on the box
            // already being shown.
            redHoodTalkLabel.text = "为了躲避大灰狼，我们一家从森林那边搬了过来。";
            redHoodNumber++;
        }

        else if (redHoodNumber == 2)
        {
            redHoodTalkLabel.text = "没想到这边确实瘟疫蔓延，我得了重病，咳咳。";
            redHoodNumber++;
        }

        else if (redHoodNumber == 3)
        {
            redHoodTalkLabel.text = "还好我有个很懂事的妹妹，她在帮我寻找药材，我很担心她。";
            redHoodNumber++;
        }
        else if (redHoodNumber == 4)
        {
            // 交易内容判断，根据结果进行 redHoodNumber + 1或者 - 1
            if (redHood.redHoodNumber >= 3 && gameNumber.countB >= 3 && gameNumber.countD >= 3)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "这是妹妹带给我的吗？\n她没事真是太好了！";
                gameNumber.countB -= 3;
                gameNumber.countD -= 3;
                redHood.redHoodNumber = 6;
                redHoodNumber++;

            }
            else
            {
                //原地不动
                RedHoodNoTalk();
                redHoodNumber -= 1;
            }
        }

        else if (redHoodNumber == 5)
        {
            RedHoodTalk();
            redHoodTalkLabel.text = "这是以前剩下的一些白芍，送给你吧。";
            gameNumber.countC += 3;
            audioPlay.AudioPlaying();
            redHoodNumber++;
        }

        else if (redHoodNumber == 6)
        {
            RedHoodTalk();
            redHoodTalkLabel.text = "真是太感谢您了！";
            redHoodNumber++;
        }
        //特殊对话文字
        else if (redHoodNumber == 20)
        {
            RedHoodTalk();
            redHoodTalkLabel.text = "能不能让我动起来啊，我要去找我妹妹！";
            redHoodNumber++;
        }

        else if (redHoodNumber == 30)
        {
            // Unlike the key path, the UI path pins the state at 30, so taps never leave this
            // line.
            RedHoodTalk();
            redHoodTalkLabel.text = "游戏全程我都站在这，很累的。";
            redHoodNumber = 30;
        }

        else if (true)
        {
            RedHoodNoTalk();
            redHoodNumber -= 1;
        }

    }
}
