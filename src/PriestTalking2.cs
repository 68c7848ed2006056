/*
 * Runs a priest's dialogue and a trade as a state machine held in priestNumber. The trigger
 * callbacks track whether the player is in range and show or hide talkPlane, and Update then
 * advances the state on each J press. UIPriestTalk steps through the same states from a call
 * instead of a key. States 0–3 show lines, 4 offers the trade if gameNumber holds enough, 5 waits
 * for J (DealOK) or Space (DealNO), and 6 and 8 follow each answer.
 */
using UnityEngine;

public class PriestTalking2 : MonoBehaviour {

    public GameObject talkPlane;//说话的按钮
    public GameObject priestTalk;//说话的文本
    public int priestNumber = 0;//文本计数
    public UILabel priestTalkLabel;//文本描述
    public UISetting uiSetting;
    public GameNumber gameNumber;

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
            // Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
            if (priestNumber == 5) priestNumber--;
            talkPlane.SetActive(false);
            PriestNoTalk();
        }
    }

    void Update()
    {
        if (playerIn)
        {
            // Each branch tests GetKeyDown together with the state, so one press moves at most one
            // step; the first press only reveals the panel with whatever text priestTalkLabel
            // already holds.
            if (Input.GetKeyDown(KeyCode.J) && priestNumber == 0)
            {
                PriestTalk();
                priestNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 1)
            {
                PriestTalk();
                priestTalkLabel.text = "现在公主生病了，大家都想帮她。";
                priestNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 2)
            {
                PriestTalk();
                priestTalkLabel.text = "我这有4份百合，相信正是你需要的。";
                priestNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 3)
            {
                PriestTalk();
                priestTalkLabel.text = "我也有需要的，5份金银花和4份黄连。";
                priestNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 4)
            {
                // Example: with countD 5 and countF 4 the deal opens and the state becomes 5; with
                // countD 4 the text hides and the state drops to 3, so the next J repeats the
                // state-3 line and checks again.
                if (gameNumber.countD >= 5 && gameNumber.countF >= 4)
                {
                    uiSetting.OpenDeal();
                    uiSetting.UIDealLabel.text = "5份金银花和4份黄连交换4份百合,是否交易？";
                    priestTalkLabel.text = "我相信你会交易的。";
                    priestNumber++;
                }
                else
                {
                    PriestNoTalk();
                    priestNumber--;
                }
            }
            else if (priestNumber == 5)
            {
                if (Input.GetKeyDown(KeyCode.J))
                {
                    PriestTalk();
                    DealOK();
                }
                else if (Input.GetKeyDown(KeyCode.Space))
                {
                    PriestTalk();
                    DealNO();
                }
            }
            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 6)
            {
                PriestTalk();
                priestTalkLabel.text = "跟你交易很开心，我也会去帮助公主的。";
                priestNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 8)
            {
                PriestNoTalk();
                priestTalkLabel.text = "我会一直在这等你的。";
                priestNumber=3;
            }

            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 20)
            {
                PriestTalk();
                priestTalkLabel.text = "快去拯救公主吧！";
                priestNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && priestNumber == 30)
            {
                PriestTalk();
                priestTalkLabel.text = "我们平时吃的山药啦银耳啦，其实都有药用价值。";
                priestNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                PriestNoTalk();
                priestNumber--;
            }
        }
    }

    public void PriestTalk()
    {
        // The text is shown only while talkPlane is active, that is, while the player is inside
        // the trigger.
        if (talkPlane.active == true)
        {
            priestTalk.SetActive(true);
        }

    }
    public void PriestNoTalk()
    {
        priestTalk.SetActive(false);
        // Closing the deal panel here means leaving the trigger or failing the stock check also
        // shuts it.
        uiSetting.CloseDeal();

    }
    public void UIPriestTalk()
    {
        // This is a separate if, not an else-if, so from 0 the value falls into the state-1 branch
        // in the same call: one call shows the first line and ends at 2.
        if (priestNumber == 0)
        {
            priestNumber++;
        }
        // States 1 to 4 here only change the label and do not call PriestTalk.
        if (priestNumber == 1)
        {
            priestTalkLabel.text = "现在公主生病了，大家都想帮她。";
            priestNumber++;
        }
        else if (priestNumber == 2)
        {
            priestTalkLabel.text = "我这有4份百合，相信正是你需要的。";
            priestNumber++;
        }
        else if (priestNumber == 3)
        {
            priestTalkLabel.text = "我也有需要的，5份金银花和4份黄连。";
            priestNumber++;
        }
        else if (priestNumber == 4)
        {
            if (gameNumber.countD >= 5 && gameNumber.countF >= 4)
            {
                uiSetting.OpenDeal();
                uiSetting.UIDealLabel.text = "5份金银花和4份黄连交换4份百合,是否交易？";
                priestTalkLabel.text = "我相信你会交易的。";
                priestNumber++;
            }
            else
            {
                PriestNoTalk();
                priestNumber--;
            }
        }

        else if (priestNumber == 5)
        {
            // Steps back to 4 without trading, so the next call re-checks the stock and reopens
            // the deal.
            PriestTalk();

            priestNumber--;
        }
        else if (priestNumber == 6)
        {
            PriestTalk();
            priestTalkLabel.text = "跟你交易很开心，我也会去帮助公主的。";
            priestNumber++;
        }
        else if (priestNumber == 8)
        {
            PriestNoTalk();
            priestTalkLabel.text = "我会一直在这等你的。";
            priestNumber =3;
        }

        else if (priestNumber == 20)
        {
            PriestTalk();
            priestTalkLabel.text = "快去拯救公主吧！";
            priestNumber++;
        }
        else if (priestNumber == 30)
        {
            PriestTalk();
            priestTalkLabel.text = "我们平时吃的山药啦银耳啦，其实都有药用价值。";
            priestNumber = 30;
        }
        else
        {
            PriestNoTalk();
            priestNumber--;
        }
    }

    public void DealOK()
    {
        if (talkPlane.active == true)
        {
            // The counts are checked only at state 4, before the deal opens; this removes 4 countF
            // and 5 countD and adds 4 countE.
            gameNumber.countF -= 4;
            gameNumber.countD -= 5;
            gameNumber.countE += 4;

            priestTalkLabel.text = "跟你交易很开心，我也会去帮助公主的。";
            // From 5 this makes 6, whose J press repeats this line and moves on to 7.
            priestNumber++;
            uiSetting.CloseDeal();
        }
    }
    public void DealNO()
    {
        if (talkPlane.active == true)
        {
            uiSetting.CloseDeal();
            priestTalkLabel.text = "我会一直在这等你的。";

            // From 5 this makes 8, which the next J resets to 3, so the offer replays from its
            // last line.
            priestNumber +=3 ;
        }
    }
}
