/*
 * Runs one NPC's dialogue that offers a fixed ingredient trade through the shared UISetting deal
 * panel. The trigger callbacks track range, and J presses in Update, or calls to UIScenceTalk,
 * walk scienceNumber through the request lines to state 4, which checks GameNumber stock and opens
 * the deal. At state 5, J accepts through ScienceDealOK and Space declines through ScienceDealNO.
 * After a trade, state 6 branches on the Talking judgeNumber, and scienceCountNumber picks the
 * line at state 11.
 */
using UnityEngine;

public class ScienceTalking : MonoBehaviour
{
    
    public GameObject talkPlane;//对话UI框体
    public GameObject scienceTalk;//对话文字框体
    public int scienceNumber;//对话顺序
    public UILabel scienceTalkLabel;//对话文字标签
    public UISetting uiSetting;
    public GameNumber gameNumber;
    public Talking judge;
    /// <summary>
    /// Completed trades, read at state 11: 0 restarts the request at 2, and 1 moves on to states 12
    /// and 13.
    /// </summary>
    public int scienceCountNumber;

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
            // Leaving closes the deal, so the next J makes the offer, and checks the stock, again.
            if (scienceNumber == 5) scienceNumber--;
            talkPlane.SetActive(false);
            ScienceNoTalk();
        }
    }


    //如果角色与碰撞体处于碰撞状态,处理键盘按值，改变值，从而改变对话
    private void Update()
    {
        //如果碰撞体的标签名为Player，执行以下脚本
        if (playerIn)
        {
            //按下‘J键’头像对话触发
            if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 0)
            {
                ScienceTalk();
                scienceNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 1)
            {
                ScienceTalk();
                scienceTalkLabel.text = "我正在寻找一种新的办法来解决瘟疫，你会帮助我的对吧";
                scienceNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 2)
            {
                ScienceTalk();
                scienceTalkLabel.text = "我需要5份灵芝和7份枇杷叶，你会找到他们的，祝福你";
                scienceNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 3)
            {
                ScienceTalk();
                scienceTalkLabel.text = "我会拯救世界的，为了我的小花小草和仙人掌们";
                scienceNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 4)
            {
                // 交易内容判断，根据结果进行 scienceNumber + 1或者 - 1
                if (gameNumber.countA >= 5 && gameNumber.countB >= 7)
                {
                    ScienceTalk();
                    // Opening the panel doesn't change the stock; the trade happens only when the
                    // player confirms at state 5.
                    uiSetting.OpenDeal();
                    uiSetting.UIDealLabel.text = "5份灵芝与7份枇杷叶交换5份白芍,是否交易？";
                    scienceTalkLabel.text = "我需要5份灵芝和7份枇杷叶。";
                    scienceNumber++;
                    
                }
                else
                {
                    ScienceNoTalk();
                    //原地不动
                    scienceTalkLabel.text = "我需要5份灵芝和7份枇杷叶，你会找到他们的，祝福你";
                    scienceNumber -= 2;
                }
            }
            else if (scienceNumber == 5)
            {
                if (Input.GetKeyDown(KeyCode.J))
                {
                   
                    ScienceTalk();
                    ScienceDealOK();
                }
                else if (Input.GetKeyDown(KeyCode.Space))
                {
                    
                    ScienceTalk();
                    ScienceDealNO();
                }
            }

            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 6)
            {
                
                ScienceTalk();
                scienceTalkLabel.text = "非常感谢你，不说了，我要干活了。";
                // For example, judgeNumber 12 goes to 9, 18 (as SamurTalking sets it) goes to 11,
                // and 8 goes to 7, which bounces between 6 and 7 through the catch-all.
                if(judge.judgeNumber >= 9 && judge.judgeNumber <= 15  )
                {
                    scienceNumber = 9;
                }
                else if(judge.judgeNumber >= 16)
                {
                    scienceNumber = 11;
                }
                else
                {
                    //原地待命 循环对话
                    scienceNumber++;
                }
            }

            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 8)
            {
                // State 8 follows a declined offer and returns to 2, so the next J repeats the
                // request and leads back to the stock check.
                ScienceNoTalk();
                scienceTalkLabel.text = "你会找到他们的，祝福你。";
                scienceNumber = 2;
            }
            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 9)
            {
                // State 10 has no branch, so the catch-all drops it to 9 and this line repeats
                // every other press.
                ScienceTalk();
                scienceTalkLabel.text = "你闯祸了，快去找村长吧。";
                scienceNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 11)
            {

                // With no trade yet, the dialogue restarts the request; after one trade it moves
                // to the 12 and 13 lines, which then loop through the catch-all.
                if (scienceCountNumber == 0)
                {
                    ScienceTalk();
                    scienceTalkLabel.text = "我正在寻找一种新的办法来解决瘟疫，你会帮助我的对吧";
                    scienceNumber = 2;
                }
                else if(scienceCountNumber == 1)
                {
                    ScienceTalk();
                    scienceTalkLabel.text = "为了救治公主，听说王国最好的炼药师高帽子都出马了。";
                    scienceNumber++;
                }
            }
            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 12)
            {
                ScienceTalk();
                scienceTalkLabel.text = "他就在花园城，如果你需要更高级的药材，可以去找他。";
                scienceNumber++;
            }


            //特殊对话文字
            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 20)
            {
                ScienceTalk();
                scienceTalkLabel.text = "我的花花草草全完啦，，快去救公主啊！";
                scienceNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && scienceNumber == 30)
            {
                ScienceTalk();
                scienceTalkLabel.text = "看，这是白芍，可以抗菌养血，解痉镇痛。";
                scienceNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J))
            {
                // This catch-all hides the box, which also closes the deal panel, and steps back
                // one.
                ScienceNoTalk();
                scienceNumber -= 1;
            }
        }
    }
    //赋值方式触发，触发NPC头像对话UI
    public void ScienceTalk()
    {
        if (talkPlane.active)
        {
            scienceTalk.SetActive(true);
        }

    }
    public void ScienceNoTalk()
    {
        scienceTalk.SetActive(false);
        // Every hide closes the deal panel, so leaving range or failing the stock check closes any
        // open offer.
        uiSetting.CloseDeal();
    }


    /// <summary>
    /// /UI点击触发NPC对话
    /// </summary>
    public void UIScenceTalk()
    {

        if (scienceNumber == 0 )
        {
            
            // This is a separate if, so a first call also runs the state 1 branch and ends at 2.
            scienceNumber++;
        }
                
        if (scienceNumber == 1)
        {
            scienceTalkLabel.text = "我正在寻找一种新的办法来解决瘟疫，你会帮助我的对吧";
            scienceNumber++;
        }

        else if (scienceNumber == 2)
        {
            scienceTalkLabel.text = "我需要5份灵芝和7份枇杷叶，你会找到他们的，祝福你";
            scienceNumber++;
        }

        else if (scienceNumber == 3)
        {
            scienceTalkLabel.text = "我会拯救世界的，为了我的小花小草和仙人掌们";
            scienceNumber++;
        }
        else if (scienceNumber == 4)
        {
            // 交易内容判断，根据结果进行 scienceNumber + 1或者 - 1
            if (gameNumber.countA >= 5 && gameNumber.countB >= 7)
            {
                // Unlike the key path, this sets only the deal label and leaves the NPC's own
                // label unchanged.
                uiSetting.OpenDeal();
                uiSetting.UIDealLabel.text = "5份灵芝与7份枇杷叶交换5份白芍,是否交易？";
                scienceNumber++;

            }
            else
            {
                ScienceNoTalk();
                //原地不动
                scienceNumber -= 2;
            }
        }
        else if (scienceNumber == 5)
        {
            // A click while the offer is open steps back to 4, so the next click checks stock
            // again and reopens the panel.
            ScienceTalk();
            scienceNumber--;
        }
        else if (scienceNumber == 6)
        {

            uiSetting.CloseDeal();
            scienceTalkLabel.text = "非常感谢你，不说了，我要干活了。";
            if (judge.judgeNumber >= 9 && judge.judgeNumber <= 15)
            {
                scienceNumber = 9;
            }
            else if (judge.judgeNumber >= 16)
            {
                scienceNumber = 11;
            }
            else
            {
                //原地待命 循环对话
                scienceNumber++;
            }
        }

        else if (scienceNumber == 8)
        {
            ScienceNoTalk();
            scienceTalkLabel.text = "你会找到他们的，祝福你。";
            scienceNumber = 2;
        }
        else if (scienceNumber == 9)
        {
            scienceTalkLabel.text = "你闯祸了，快去找村长吧。";
            scienceNumber++;
        }

        else if (scienceNumber == 11)
        {

            if (scienceCountNumber == 0)
            {
                ScienceTalk();
                scienceTalkLabel.text = "我正在寻找一种新的办法来解决瘟疫，你会帮助我的对吧";
                scienceNumber = 2;
            }
            else if (scienceCountNumber == 1)
            {
                ScienceTalk();
                scienceTalkLabel.text = "为了救治公主，听说王国最好的炼药师高帽子都出马了。";
                scienceNumber++;
            }
        }
        else if (scienceNumber == 12)
        {
            ScienceTalk();
            scienceTalkLabel.text = "他就在花园城，如果你需要更高级的药材，可以去找他。";
            scienceNumber++;
        }


        //特殊对话文字
        else if (scienceNumber == 20)
        {
            ScienceTalk();
            scienceTalkLabel.text = "我的花花草草全完啦，，快去救公主啊！";
            scienceNumber++;
        }

        else if (scienceNumber == 30)
        {
            ScienceTalk();
            scienceTalkLabel.text = "看，这是白芍，可以抗菌养血，解痉镇痛。";
            scienceNumber = 30;
        }

        else if (true == true)
        {
            ScienceNoTalk();
            scienceNumber -= 1;
        }

        
    }

    /// <summary>
    /// Accepts the trade only while the player is in range; the item counts were checked at state
    /// 4, not here, and leaving the trigger sends the deal back there.
    /// </summary>
    public void ScienceDealOK()
    {
        if (talkPlane.active)
        {
            // For example, countA 6 and countB 7 become 1 and 0, and countC grows by 5.
            gameNumber.countA -= 5;
            gameNumber.countB -= 7;
            gameNumber.countC += 5;
            scienceCountNumber++;
            scienceTalkLabel.text = "非常感谢你，不说了，我要干活了。";
            scienceNumber = 6;
            uiSetting.CloseDeal();

        }
    }
    public void ScienceDealNO()
    {
        if (talkPlane.active)
        {
            uiSetting.CloseDeal();
            scienceTalkLabel.text = "你会找到他们的，祝福你。";
            // State 8's next press hides the box and returns to the request at 2.
            scienceNumber = 8;


        }

    }
}
