/*
 * Runs a red-hood character's dialogue as a state machine held in redHoodNumber. The state is
 * advanced by J in Update while the player is inside the trigger, or by calls to UIRedHoodTalk.
 * States 0–4 tell the request, and the step out of state 3 plays a sound and adds 3 each to countB
 * and countD. States 6–7, 20 and 30 start separate lines that the 0–5 steps here never reach.
 * Leaving the trigger hides talkPlane and the text but keeps the state.
 */
using UnityEngine;

public class RedHoodTalking : MonoBehaviour {
    public GameObject talkPlane;//说话的按钮
    public GameObject redHoodTalk;//说话的文本
    
    public int redHoodNumber = 0;//文本计数
    public UILabel redHoodTalkLabel;//文本描述
    public GameNumber gameNumber;
    public AudioPlay audioPlay;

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
            RedHoodNoTalk();
        }
    }

    void Update()
    {
        if (playerIn)
        {
            // The first press only reveals the panel with the label's current text; later presses
            // change the text as they advance.
            if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 0)
            {
                RedHoodTalk();
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 1)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "她在南边森林的一条小路旁等我，她生病了";
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 2)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "你能帮我把药给她送过去吗，这是3份枇杷叶和3份金银花";
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 3)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "她也戴着红帽子，比我漂亮多了";
                
                redHoodNumber++;

                // The items are given only on the step from 3 to 4, and the steps here never move
                // the state back below 4, so one walk through gives them once.
                audioPlay.AudioPlaying();
                gameNumber.countB += 3;
                gameNumber.countD += 3;

            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 4)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "请你一定要帮帮我。";

                redHoodNumber++;

            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 6)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "你已经把药带给姐姐了？\n谢谢你！";
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 7)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "希望姐姐早点好起来！";
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 20)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "快跑啊，快去救公主！";
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && redHoodNumber == 30)
            {
                RedHoodTalk();
                redHoodTalkLabel.text = "姐姐，我的姐姐在哪。";
                redHoodNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                RedHoodNoTalk();
                redHoodNumber--;
            }
        }
    }
    public void RedHoodTalk()
    {
        // Shows the text only while talkPlane is active.
        if (talkPlane.active == true)
        {
            redHoodTalk.SetActive(true);
        }

    }
    public void RedHoodNoTalk()
    {
        redHoodTalk.SetActive(false);
    }

    public void UIRedHoodTalk()
    {

        // The next test is a separate if, so from 0 the value falls into the state-1 branch in the
        // same call.
        if (redHoodNumber == 0)
        {
            redHoodNumber++;
        }
        // States 1–4 only set the label and do not call RedHoodTalk, unlike Update.
        if (redHoodNumber == 1)
        {
            redHoodTalkLabel.text = "她在南边森林的一条小路旁等我，她生病了";
            redHoodNumber++;
        }
        else if (redHoodNumber == 2)
        {
            redHoodTalkLabel.text = "你能帮我把药给她送过去吗，这是3份枇杷叶和3份金银花";
            redHoodNumber++;
        }
        else if (redHoodNumber == 3)
        {
            redHoodTalkLabel.text = "她也戴着红帽子，比我漂亮多了";
            // Gives the same items as Update's state 3; either path moves the state to 4, so only
            // one of them pays out for a walk through.
            audioPlay.AudioPlaying();
            gameNumber.countB += 3;
            gameNumber.countD += 3;
            redHoodNumber++;
        }
        else if (redHoodNumber == 4)
        {
            redHoodTalkLabel.text = "请你一定要帮帮我。";


            redHoodNumber++;
        }
        else if (redHoodNumber == 6)
        {
            RedHoodTalk();
            redHoodTalkLabel.text = "你已经把药带给姐姐了？\n谢谢你！";
            redHoodNumber++;

        }
        else if (redHoodNumber == 7)
        {
            RedHoodTalk();
            redHoodTalkLabel.text = "希望姐姐早点好起来！";
            redHoodNumber++;
        }
        else if (redHoodNumber == 20)
        {
            RedHoodTalk();
            redHoodTalkLabel.text = "快跑啊，快去救公主！";
            redHoodNumber++;
        }
        else if (redHoodNumber == 30)
        {
            RedHoodTalk();
            redHoodTalkLabel.text = "姐姐，我的姐姐在哪。";
            // Stays at 30 here, while Update moves to 31 and then back.
            redHoodNumber = 30;
        }
        else
        {
            // States without a branch, such as 5, 8 or 21, hide the text and step back one.
            RedHoodNoTalk();
            redHoodNumber--;
        }
    }

   
}
