/*
 * Drives the other side of the delivery quest begun by BlueIdolTalking, which it reads and which
 * writes back into its counter. J presses inside the trigger, or UIBlueIdolTalk calls, walk
 * blueIdolNumber through its lines. Stage 2 takes four of gameNumber.countD once the first
 * character has reached stage 3, and from stage 4 it waits until the first character sets it to 6.
 */
using UnityEngine;

public class BlueIdolTalking2 : MonoBehaviour {

    public GameObject talkPlane;
    public GameObject blueIdolTalk;
    public int blueIdolNumber;
    public UILabel blueIdolTalkLabel;
    public GameNumber gameNumber;
    public AudioPlay audioPlay;
    public BlueIdolTalking blueIdol;

    // Set while the player stands in the trigger; the keys are read once a frame in Update.
    bool playerIn;

    void OnTriggerEnter(Collider e)
    {
        if (e.gameObject.tag == "Player")
        {
            playerIn = true;
            talkPlane.SetActive(true);
        }
    }

    void OnTriggerExit(Collider a)
    {
        if (a.gameObject.tag == "Player")
        {
            playerIn = false;
            talkPlane.SetActive(false);
            BlueIdolNoTalk();
        }
    }

    void Update()
    {
        if (playerIn)
        {
            if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 0)
            {
                BlueIdolTalk();
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 1)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "她很爱我，我很担心她。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 2)
            {
                // Both must hold: the first character's counter at 3 or more and at least four
                // countD. Otherwise the bubble hides and the counter falls to 1, so the next press
                // replays the stage-1 line and tries again.
                if (blueIdol.blueIdolNumber >= 3 && gameNumber.countD >= 4)
                {
                    BlueIdolTalk();
                    blueIdolTalkLabel.text = "这是姐姐让你带给我的药吗？真是太好了。";
                    // Taken only on the pass from 2 to 3, and only after the check above confirmed
                    // at least four.
                    gameNumber.countD -= 4;
                    blueIdolNumber++;
                }
                else
                {
                    BlueIdolNoTalk();
                    blueIdolNumber--;
                }
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 3)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "恩，吃完药我感觉舒服多了。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 4)
            {
                // The counter is already 4 here, which BlueIdolTalking's stage 5 waits for. There
                // is no stage-5 branch, so after this line the next press hides the bubble and
                // drops back to 4, looping until BlueIdolTalking sets this counter to 6.
                BlueIdolTalk();
                blueIdolTalkLabel.text = "麻烦你转告姐姐，我已经病好了，我很想她。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 6)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "我姐姐说她要去雨小村寻找传说中的大将军。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 20)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "我姐姐在哪，她没事吧。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 30)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "听姐姐说，有人找到了大将军，还炼制了冬虫夏草，好厉害";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                BlueIdolNoTalk();
                blueIdolNumber--;
            }
        }
    }

    public void BlueIdolTalk()
    {
        if (talkPlane.active)
        {
            blueIdolTalk.SetActive(true);
        }
    }

    public void BlueIdolNoTalk()
    {
        blueIdolTalk.SetActive(false);
    }

    public void UIBlueIdolTalk()
    {
        // Not an else-if: a first tap moves 0 to 1 and shows the stage-1 line in the same call.
        if (blueIdolNumber == 0)
        {
            blueIdolNumber++;
        }
        if (blueIdolNumber == 1)
        {
            blueIdolTalkLabel.text = "她很爱我，我很担心她。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 2)
        {
            if (blueIdol.blueIdolNumber >= 3 && gameNumber.countD >= 4)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "这是姐姐让你带给我的药吗？真是太好了。";
                gameNumber.countD -= 4;
                blueIdolNumber++;
            }
            else
            {
                BlueIdolNoTalk();
                blueIdolNumber--;
            }
        }
        else if (blueIdolNumber == 3)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "恩，吃完药我感觉舒服多了。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 4)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "麻烦你转告姐姐，我已经病好了，我很想她。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 6)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "我姐姐说她要去雨小村寻找传说中的大将军。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 20)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "我姐姐在哪，她没事吧。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 30)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "听姐姐说，有人找到了大将军，还炼制了冬虫夏草，好厉害";
            // Held at 30 so repeated taps keep this line.
            blueIdolNumber=30;
        }
        else
        {
            BlueIdolNoTalk();
            blueIdolNumber--;
        }
    }

}
