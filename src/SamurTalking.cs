/*
 * Drives one NPC's dialogue and an ingredient exchange whose first success starts the game's final
 * phase. The trigger callbacks set playerIn and show or hide talkPlane. While in range, each J
 * press in Update, or each call to UISamurTalk, shows a line, moves samurNumber, and in some
 * states freezes or frees the player by toggling the PlayerMove component. States 7 and 8 open and
 * close the samurDeal panel, and SamurDeal performs the exchange on GameNumber. The first success
 * jumps this dialogue to 10, switches scene objects and music, and moves every referenced NPC's
 * dialogue counter to 20, or 50 for shrine.
 */
using UnityEngine;

public class SamurTalking : MonoBehaviour
{
    public GameObject talkPlane;//对话UI框体
    public GameObject samurTalk;//对话文字框体
    public int samurNumber;//对话顺序
    public UILabel samurTalkLabel;//对话文字标签
    public GameNumber gameNumber;
    public GameObject Player;
    public GameObject samurDeal;
    public AudioPlay click;
    public AudioPlay deal;
    /// <summary>
    /// Counts successful exchanges in SamurDeal; only the value 1, the first exchange, starts the
    /// final phase.
    /// </summary>
    public int samurCount1;
    /// <summary>
    /// State 10 writes 18 into judgeNumber; ScienceTalking branches on a Talking judgeNumber and
    /// treats 16 or more as its late-game case.
    /// </summary>
    public Talking judge;
    public GameObject newTeachCollider;
    public AudioPlay savage;
    /// <summary>
    /// Start replaces this with the object tagged BgMusic, and SamurDeal disables that object's
    /// AudioSource.
    /// </summary>
    public GameObject BGMusic;
    public GameObject Item;
    public GameObject Item2;
    public GameObject black;
    /// <summary>
    /// The NPC references from here on are written only by SamurDeal, which sets each one's
    /// dialogue counter when the final phase starts.
    /// </summary>
    public SurgeonTalking surgeon;
    public ZeusTalking zeus;
    public ScienceTalking science;
    public PinkIdolTalking pinkIdol;
    public WizardTalking wizard;
    public TrainTalking train;
    public RedHoodTalking redHood;
    public PriestTalking priest;
    public PoliceTalking police;
    public PirateTalking pirate;
    public ShrineTalking shrine;
    public OrdinaryTalking ordinary;
    public PainterTalking painter;
    public PinkBunnyTalking pinkBunny;
    public PinkIdolTalking2 pinkIdol2;
    public NunTalking nun;
    public NurseTalking nurse;
    public MimeTalking mime;
    public NimbleTalking nimble;
    public NinjaTalking ninja;
    public MailManTalking mailMan;
    public MaidTalking maid;
    public LeprachaunTalking leprachaun;
    public BlueIdolTalking blueIdol;
    public ChefTalking chef;
    public CrazyTalking crazyHat;
    public CrusaderTalking crusader;
    public DinoTrebleTalking dinoTreble;
    public GreenIdolTalking greenIdol;
    public PoliceTalking2 police2;
    public PoliceTalking3 police3;
    public MaidTalking2 maid2;
    public OrdinaryTalking2 ordinary2;
    public greenIdolTalking2 greenIdol2;
    public ChefTalking2 chef2;
    public PriestTalking2 priest2;
    public BlueIdolTalking2 blueIdol2;
    public ShrineTalking2 shrine2;
    public TrainTalking2 train2;
    public NurseTalking2 Nurse2;
    public LeprachaunTalking2 leprachaun2;
    public MailManTalking2 mailMan2;
    public RedHoodTalking2 redHood2;
    public GameObject final;



    private void Start()
    {
        BGMusic = GameObject.FindGameObjectWithTag("BgMusic");
    }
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
            SamurNoTalk();
        }
    }


    //如果角色与碰撞体处于碰撞状态,处理键盘按值，改变值，从而改变对话
    private void Update()
    {
        //如果碰撞体的标签名为Player，执行以下脚本
        if (playerIn)
        {
            //按下‘J键’头像对话触发
            if (Input.GetKeyDown(KeyCode.J) && samurNumber == 0)
            {
                SamurTalk();
                samurNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 1)
            {
                // From here the player cannot move until a branch re-enables PlayerMove: the state
                // 2 failure, state 9, state 11 or the catch-all.
                Player.gameObject.GetComponent<PlayerMove>().enabled = false;
                SamurTalk();
                samurTalkLabel.text = "我可以帮你炼药，等你搜集齐了1份人参1份三七和1份枸杞再来找我。";
                samurNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 2)
            {
                // This needs at least one each of countJ, countK and countL, the same amounts
                // SamurDeal takes. On failure the state drops to 1 and the player is freed, so the
                // next J repeats the request and checks again.
                if (gameNumber.countJ >= 1 && gameNumber.countK >= 1 && gameNumber.countL >= 1)
                {
                    SamurTalk();
                    samurTalkLabel.text = "你是位很杰出的冒险者。";
                    samurNumber++;
                }
                else
                {
                    SamurNoTalk();
                    samurNumber--;
                    Player.gameObject.GetComponent<PlayerMove>().enabled = true;
                }

            }

            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 3)
            {
                SamurTalk();
                samurTalkLabel.text = "我一直镇守着这片大陆，用自己的能力镇压着瘟疫之源。";
                samurNumber++;
            }

            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 4)
            {
                SamurTalk();
                samurTalkLabel.text = "而如今我已经老了，能力大不如从前了。";
                samurNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 5)
            {
                SamurTalk();
                samurTalkLabel.text = "所以如今这片大陆才瘟疫肆虐。";
                samurNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 6)
            {
                // State 6 freezes the player again because state 9 returns here after freeing
                // them.
                Player.gameObject.GetComponent<PlayerMove>().enabled = false;
                SamurTalk();
                samurTalkLabel.text = "这片大陆需要更多你这样的勇士啊。";
                samurNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 7)
            {
                // The panel stays open only until the next press, where state 8 closes it, so
                // SamurDeal has to run in that window.
                OpenSamurDeal();
                SamurTalk();
                samurTalkLabel.text = "长江后浪推前浪。";
                samurNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 8)
            {
                CloseSamurDeal();
                SamurTalk();
                samurTalkLabel.text = "去救公主吧，她能帮助你镇守这片大陆。";
                samurNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 9)
            {
                // Without an exchange, the offer cycles through 6, 7, 8 and 9 until SamurDeal
                // jumps the state to 10.
                SamurNoTalk();
                samurTalkLabel.text = "去救公主吧，她能帮助你镇守这片大陆。";
                samurNumber = 6;
                Player.gameObject.GetComponent<PlayerMove>().enabled = true;
            }
            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 10)
            {
                SamurTalk();
                samurTalkLabel.text = "去救公主吧，她能帮助你镇守这片大陆。";
                samurNumber++;
                // In ScienceTalking's state 6 check, 18 falls in the 16-or-more branch.
                judge.judgeNumber = 18; 
            }

            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 11)
            {
                SamurTalk();
                samurTalkLabel.text = "现在快去找村长，他能指引你方向。";
                samurNumber++;
                // State 12 has no branch, so the catch-all drops it to 11 and this closing line
                // repeats every other press.
                Player.gameObject.GetComponent<PlayerMove>().enabled = true;
            }

            else if (Input.GetKeyDown(KeyCode.J) && samurNumber == 30)
            {
                SamurTalk();
                samurTalkLabel.text = "游戏策划太差了，背景人设都不大好。";
                // Likewise, 31 falls back to 30 through the catch-all.
                samurNumber++;
            }


            else if (Input.GetKeyDown(KeyCode.J))
            {
                // This catch-all hides the box, frees the player and steps back one, so the
                // previous line plays on the next press.
                SamurNoTalk();
                Player.gameObject.GetComponent<PlayerMove>().enabled = true;
                samurNumber--;
            }
        }
    }
    //赋值方式触发，触发NPC头像对话UI
    public void SamurTalk()
    {
        if (talkPlane.active)
        {
            samurTalk.SetActive(true);
        }

    }
    public void SamurNoTalk()
    {
        samurTalk.SetActive(false);
    }
    /// <summary>
    /// /UI点击触发NPC对话
    /// </summary>
    public void UISamurTalk()
    {

        // This is a separate if, so a first call moves 0 to 1 and runs the state 1 branch in the
        // same call.
        if (samurNumber == 0)
        {
            samurNumber++;
        }

       

        if (samurNumber == 1)
        {
            Player.gameObject.GetComponent<PlayerMove>().enabled = false;
            SamurTalk();
            samurTalkLabel.text = "我可以帮你炼药，等你搜集齐了1份人参1份三七和1份枸杞再来找我。";
            samurNumber++;
        }

        else if (samurNumber == 2)
        {
            if (gameNumber.countJ >= 1 && gameNumber.countK >= 1 && gameNumber.countL >= 1)
            {
                SamurTalk();
                samurTalkLabel.text = "你是位很杰出的冒险者。";
                samurNumber++;
            }
            else
            {
                SamurNoTalk();
                samurNumber--;
                Player.gameObject.GetComponent<PlayerMove>().enabled = true;
            }

        }

        else if (samurNumber == 3)
        {
            SamurTalk();
            samurTalkLabel.text = "我一直镇守着这片大陆，用自己的能力镇压着瘟疫之源。";
            samurNumber++;
        }

        else if (samurNumber == 4)
        {
            SamurTalk();
            samurTalkLabel.text = "而如今我已经老了，能力大不如从前了。";
            samurNumber++;
        }
        else if (samurNumber == 5)
        {
            SamurTalk();
            samurTalkLabel.text = "所以如今这片大陆才瘟疫肆虐。";
            samurNumber++;
        }
        else if (samurNumber == 6)
        {
            SamurTalk();
            Player.gameObject.GetComponent<PlayerMove>().enabled = false;
            samurTalkLabel.text = "这片大陆需要更多你这样的勇士啊。";
            samurNumber++;
        }
        else if (samurNumber == 7)
        {
            OpenSamurDeal();
            SamurTalk();
            samurTalkLabel.text = "长江后浪推前浪。";
            samurNumber++;
        }
        else if (samurNumber == 8)
        {
            CloseSamurDeal();
            SamurTalk();
            samurTalkLabel.text = "去救公主吧，她能帮助你镇守这片大陆。";
            samurNumber++;
        }
        else if (samurNumber == 9)
        {
            SamurNoTalk();
            samurTalkLabel.text = "去救公主吧，她能帮助你镇守这片大陆。";
            samurNumber = 6;
            Player.gameObject.GetComponent<PlayerMove>().enabled = true;
        }
        else if (samurNumber == 10)
        {
            SamurTalk();
            samurTalkLabel.text = "去救公主吧，她能帮助你镇守这片大陆。";
            samurNumber++;
            judge.judgeNumber = 18;
        }

        else if (samurNumber == 11)
        {
            SamurTalk();
            samurTalkLabel.text = "现在快去找村长，他能指引你方向。";
            samurNumber++;
            Player.gameObject.GetComponent<PlayerMove>().enabled = true;
        }

        else if (samurNumber == 30)
        {
            // The UI path pins the state at 30 instead of advancing as the key path does.
            SamurTalk();
            samurTalkLabel.text = "游戏策划太差了，背景人设都不大好。";
            samurNumber = 30;
        }


        else if (true == true)
        {
            SamurNoTalk();
            Player.gameObject.GetComponent<PlayerMove>().enabled = true;
            samurNumber--;
        }
     }

    /// <summary>
    /// The panel toggles don't check any state; the callers at states 7 and 8 decide when they run.
    /// </summary>
    public void OpenSamurDeal()
    {
            samurDeal.SetActive(true);
    }
    public void CloseSamurDeal()
    {
            samurDeal.SetActive(false);
    }

    public void SamurDeal()
    {
        // This repeats the state 2 check. With too few items, only the click sound plays, and no
        // count or state changes.
        if (gameNumber.countJ >= 1 && gameNumber.countK >= 1 && gameNumber.countL >= 1)
        {
            // One each of three counts becomes one countM; for example, 2, 1 and 1 become 1, 0 and
            // 0, and countM rises by one.
            gameNumber.countJ--;
            gameNumber.countK--;
            gameNumber.countL--;
            gameNumber.countM++;
            // These effects run on every successful exchange, not only the first.
            newTeachCollider.SetActive(true);
            samurCount1++;
            deal.AudioPlaying();
            if (samurCount1 == 1)
            {
                samurTalkLabel.text = "我花费太多能量了，已经镇压不住这瘟疫了。";
                // Jumping to 10 means the next J or click shows the closing lines and sets
                // judgeNumber.
                samurNumber = 10;
                savage.AudioPlaying();
                // Disabling the AudioSource component silences the background music while savage
                // plays.
                BGMusic.gameObject.GetComponent<AudioSource>().enabled = false;
                Item.SetActive(false);
                Item2.SetActive(false);
                black.SetActive(true);
                final.SetActive(true);

                // RedHoodTalking2 and ScienceTalking each have a branch for 20 that shows a
                // special line and then alternates with 21.
                surgeon.surgeonNumber = 20;
                zeus.zeusNumber = 20;
                science.scienceNumber = 20;
                pinkIdol.pinkIdolNumber = 20;
                wizard.wizardNumber = 20;
                train.trainNumber = 20;
                redHood.redHoodNumber = 20;
                police.policeNumber = 20;
                priest.priestNumber = 20;
                pirate.pirateNumber = 20;
                shrine.shrineNumber = 50;
                ordinary.ordinaryNumber = 20;
                painter.painterNumber = 20;
                pinkBunny.pinkBunnyNumber = 20;
                pinkIdol2.pinkIdolNumber = 20;
                nun.nunNumber = 20;
                nurse.nurseNumber = 20;
                mime.mimeNumber = 20;
                nimble.nimbleNumber = 20;
                ninja.ninjaNumber = 20;
                mailMan.mailManNumber = 20;
                maid.maidNumber = 20;
                leprachaun.leprachaunNumber = 20;
                blueIdol.blueIdolNumber = 20;
                chef.chefNumber = 20;
                crazyHat.crazyNumber = 20;
                crusader.crusaderNumber = 20;
                dinoTreble.dinoTrebleNumber = 20;
                greenIdol.greenIdolNumber = 20;
                police2.policeNumber = 20;
                police3.policeNumber = 20;
                maid2.maidNumber = 20;
                ordinary2.ordinaryNumber = 20;
                greenIdol2.greenIdolNumber = 20;
                chef2.chefNumber = 20;
                priest2.priestNumber = 20;
                blueIdol2.blueIdolNumber = 20;
                shrine2.shrineNumber = 20;
                train2.trainNumber = 20;
                Nurse2.nurseNumber = 20;
                leprachaun2.leprachaunNumber = 20;
                mailMan2.mailManNumber = 20;
                redHood2.redHoodNumber = 20;
            }
        }

        else
        {
            click.AudioPlaying();
        }
    }
}
