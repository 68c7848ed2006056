using UnityEngine;
using Xunit;

/// <summary>Jobs 33, 38, 39: trades through the deal panel.</summary>
public class TradeTests : SceneTest
{
    [Fact]
    public void MailManSellsThreeLiliesForFortyCrystals()
    {
        MailManTalking2 mailMan = Make<MailManTalking2>();
        mailMan.gameNumber.count01 = 40;
        Enter(mailMan);
        Press(mailMan, KeyCode.J, 5);
        Assert.Equal("40水晶交换3份百合,是否交易？", mailMan.uiSetting.UIDealLabel.text);
        Press(mailMan);
        Assert.Equal((0, 3), (mailMan.gameNumber.count01, mailMan.gameNumber.countE));
        Assert.Equal("拯救公主，从此走上人生巅峰。", mailMan.mailManTalkLabel.text);
    }

    [Fact]
    public void ShrineTapPathTakesFiveTipsThenGivesThreePeonies()
    {
        ShrineTalking shrine = Make<ShrineTalking>();
        shrine.gameNumber.count01 = 50;
        shrine.uiSetting.UIDeal.SetActive(false);
        Enter(shrine);
        bool steppedBack = false;
        for (int tap = 0; tap < 40 && shrine.gameNumber.countC == 0; tap++)
        {
            if (shrine.shrineNumber == 16 && !steppedBack)
            {
                steppedBack = true;
                // A tap on the talk button while the third tip is offered closes it and steps back.
                shrine.UIShrineTalk();
                Assert.Equal(15, shrine.shrineNumber);
                Assert.False(shrine.uiSetting.UIDeal.activeSelf);
            }
            else if (shrine.uiSetting.UIDeal.activeSelf)
            {
                shrine.DealOK();
            }
            else
            {
                shrine.UIShrineTalk();
            }
        }
        Assert.Equal((0, 3), (shrine.gameNumber.count01, shrine.gameNumber.countC));
    }

    [Fact]
    public void SurgeonSendsThePlayerToTheChiefWhileTheChiefTellsThePoisonStory()
    {
        SurgeonTalking surgeon = Make<SurgeonTalking>();
        Enter(surgeon);
        surgeon.judge.judgeNumber = 12;
        surgeon.surgeonNumber = 6;
        Press(surgeon);
        Assert.Equal(9, surgeon.surgeonNumber);
        Press(surgeon);
        Assert.Equal("你闯祸了，快去找村长吧。", surgeon.surgeonTalkLabel.text);
        surgeon.surgeonNumber = 6;
        surgeon.UISurgeonTalk();
        Assert.Equal(9, surgeon.surgeonNumber);
    }
}
