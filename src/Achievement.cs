/*
 * Tracks play time for this session and drives the medal screens. Update adds each frame's delta
 * to a seconds counter, carries it into minutes, hours and days, and writes all four to labels.
 * After 20 minutes it stores the fifth counter in gameSave and shows that medal's earned image.
 * The As and CloseAs pairs open and close a shared panel with one medal image and its text.
 * achieveLoad reads five gameSave counters and picks which object of each pair is shown.
 */
using UnityEngine;

public class Achievement : MonoBehaviour {

    public GameObject show;
    public GameObject as1;
    public GameObject as2;
    public GameObject as3;
    public GameObject as4;
    public GameObject as5;
    public GameObject as6;
    public UILabel al;
    public UILabel timeS;
    public UILabel timeM;
    public int min;
    public UILabel timeH;
    public int hour;
    public UILabel timeD;
    public int day;
	public float timeCount;
    public GameObject achrievementA1;
    public GameObject achrievementB1;
    public GameObject achrievementA2;
    public GameObject achrievementB2;
    public GameObject achrievementA3;
    public GameObject achrievementB3;
    public GameObject achrievementA4;
    public GameObject achrievementB4;
    public GameObject achrievementA5;
    public GameObject achrievementB5;
    public AudioPlay audioPlay;
    /// <summary>
    /// Guards the 20-minute unlock in Update: 0 until it fires, then 1, so the sound and the save
    /// write happen only once while this component lives.
    /// </summary>
    public int dealNumber;
    public GameSave gameSave;

	void Update ()
    {
        timeCount += Time.deltaTime;
        // Labels are written before the rollovers below, so on the frame timeCount passes 60 the
        // seconds label can read 60 while minutes still show the old count; N0 also rounds, so
        // 59.6 already reads as 60.
        timeS.text = timeCount.ToString("N0") + "秒";
        timeM.text = min.ToString("N0") + "分";
        timeH.text = hour.ToString("N0") + "时";
        timeD.text = day.ToString("N0") + "天";

        // Seconds roll over into minutes at 60.
        if (timeCount >= 60)
        {
            // Resetting to 0 instead of subtracting 60 drops the fraction past 60, e.g. 60.02
            // becomes 0.
            timeCount = 0;
            min++;
        }

        // Each carry is checked in the same frame as the one above, so at 23h 59m a second
        // reaching 60 rolls all the way into a new day at once.
        if (min >= 60)
        {
            min = 0;
            hour++;
        }

        if (hour >= 24)
        {
            hour = 0;
            day++;
        }

        // min resets at 60, so this test would hold again from minute 20 of every hour; dealNumber
        // stops it after the first time.
        if (min >= 20 && dealNumber == 0)
        {
            achrievementA5.SetActive(true);
            achrievementB5.SetActive(false);
            audioPlay.AudioPlaying();
            dealNumber++;
            // Writes the same counter achieveLoad reads, so a later load shows the fifth medal in
            // its earned state.
            gameSave.achrievementCountE = 1;
        }
	}

    /// <summary>
    /// Each As method shows the shared panel plus one medal image and sets the shared label to that
    /// medal's text; it hides no other image, so the matching CloseAs call is what clears it.
    /// </summary>
    public void As1()
    {
        show.SetActive(true);
        as1.SetActive(true);
        al.text = "这块勋章是奖励给完美完成游戏的玩家，\n这游戏并不刺激精彩，\n但它也耗费了半年多的时间和精力，\n你能坚持、完美地完成游戏，\n这就是对开发者最大的鼓励，\n感谢你，对这款游戏的支持，\n感谢你，对游戏的认真与完美的精神，\n感谢你，你是最棒的大玩家。";
    }

    public void As2()
    {
        show.SetActive(true);
        as2.SetActive(true);
        al.text = "这块勋章是奖励给乐于探索的玩家，\n游戏不免有BUG和一些不合理的漏洞，\n希望你能发现漏洞并帮助开发者解决问题，\n这是一种很积极的游戏精神，\n也是开发者和玩家和谐相处的典范，\n希望你对所有事物都抱有好奇心和探索精神。";
    }

    public void As3()
    {
        show.SetActive(true);
        as3.SetActive(true);
        al.text = "这块勋章是奖励给乐善好施的玩家，\n土匪抢劫你资源，你还愿意被他多抢几次，\n生活中也会有许多困难烦心的事，\n迎难而上，机遇或许就暗藏其中。\n对待土匪尚能如此，\n希望你对待任何事物也能有积极乐观的心态。";
    }

    public void As4()
    {
        show.SetActive(true);
        as4.SetActive(true);
        al.text = "这块勋章是奖励给善于利用资源的玩家，\n游戏中水晶并不多，还会有消耗，\n你能不断搜集它们并积攒下来，\n说明你攒钱的能力不错，\n学会攒钱和理财是一件好事，\n无论是在游戏中还是在生活中。";
    }

    public void As5()
    {
        show.SetActive(true);
        as5.SetActive(true);
        al.text = "这块勋章是奖励给坚持玩游戏的玩家，\n这款游戏并不出众，\n所以感谢你能坚持玩下来，\n衷心希望每个玩家都能拿到这个成就，\n也衷心希望这款游戏能带给你轻松和快乐。";
    }

    public void As6()
    {
        show.SetActive(true);
        as6.SetActive(true);
        al.text = "这块勋章奖励给每一位玩家，\n游戏首发于TapTap，\n我在TapTap上结识了好多新朋友，\n相信许多玩家也是从TapTap认识我的，\n这是一个玩家和开发者和谐相处的好地方，\n感谢每一个支持我的人，\n希望TapTap越来越好，希望自己越来越强。";
    }

    /// <summary>
    /// Hides the panel and only the image its As partner turned on.
    /// </summary>
    public void CloseAs1()
    {
        show.SetActive(false);
        as1.SetActive(false);
    }

    public void CloseAs2()
    {
        show.SetActive(false);
        as2.SetActive(false);
    }

    public void CloseAs3()
    {
        show.SetActive(false);
        as3.SetActive(false);
    }

    public void CloseAs4()
    {
        show.SetActive(false);
        as4.SetActive(false);
    }

    public void CloseAs5()
    {
        show.SetActive(false);
        as5.SetActive(false);
    }

    public void CloseAs6()
    {
        show.SetActive(false);
        as6.SetActive(false);
    }

    /// <summary>
    /// Each counter picks one object of its pair: 1 shows the A object (the one Update turns on
    /// when the fifth medal is earned) and hides B, 0 does the reverse, and any other value leaves
    /// both as they were.
    /// </summary>
    public void achieveLoad()
    {
        if (gameSave.achrievementCountA == 0)
        {
            achrievementA1.SetActive(false);
            achrievementB1.SetActive(true);
        }
        else if (gameSave.achrievementCountA == 1)
        {
            achrievementA1.SetActive(true);
            achrievementB1.SetActive(false);
        }

        if (gameSave.achrievementCountB == 0)
        {
            achrievementA2.SetActive(false);
            achrievementB2.SetActive(true);
        }
        else if (gameSave.achrievementCountB == 1)
        {
            achrievementA2.SetActive(true);
            achrievementB2.SetActive(false);
        }

        if (gameSave.achrievementCountC == 0)
        {
            achrievementA3.SetActive(false);
            achrievementB3.SetActive(true);
        }
        else if (gameSave.achrievementCountC == 1)
        {
            achrievementA3.SetActive(true);
            achrievementB3.SetActive(false);
        }

        if (gameSave.achrievementCountD == 0)
        {
            achrievementA4.SetActive(false);
            achrievementB4.SetActive(true);
        }
        else if (gameSave.achrievementCountD == 1)
        {
            achrievementA4.SetActive(true);
            achrievementB4.SetActive(false);
        }

        if (gameSave.achrievementCountE == 0)
        {
            achrievementA5.SetActive(false);
            achrievementB5.SetActive(true);
        }
        else if (gameSave.achrievementCountE == 1)
        {
            achrievementA5.SetActive(true);
            achrievementB5.SetActive(false);
        }
    }
}
