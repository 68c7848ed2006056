/*
 * Walks twelve trading villagers through their deal panels in one parameterised test, plus
 * separate tests for Nimble's three deals, the shrine's tips, the mail man and the surgeon.
 * Reflection reaches each villager's public gameNumber, uiSetting and counter fields by name.
 * Price and goods are written as "counter amount" pairs; Stock sets the counters from the pairs
 * and Count sums either the amounts or the live counters. Each trade is tried one short, exactly
 * stocked, after leaving and returning, and through the tap and confirm methods.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Trades through the deal panel.</summary>
public class TradeTests : SceneTest
{
    /// <summary>
    /// Each row gives the type, the field prefix, the tap method, the confirm method, the price
    /// pairs and the goods pairs. For example, crazy trades 5 countA and 5 countD for 4 countE.
    /// </summary>
    [Theory]
    [InlineData(typeof(CrazyTalking), "crazy", "UICrazyTalk", "DealOK", "countA 5 countD 5", "countE 4")]
    [InlineData(typeof(GreenIdolTalking), "greenIdol", "UIGreenIdolTalk", "DealOK", "countB 4 countF 5", "countC 4")]
    [InlineData(typeof(PainterTalking), "painter", "UIPainterTalk", "DealOK", "countA 3 countB 4", "countC 3")]
    [InlineData(typeof(PinkIdolTalking), "pinkIdol", "UIPinkIdolTalk", "DealOK", "countFlower 1", "countC 3")]
    [InlineData(typeof(PriestTalking2), "priest", "UIPriestTalk", "DealOK", "countD 5 countF 4", "countE 4")]
    [InlineData(typeof(MaidTalking2), "maid", "UIMaidTalk2", "DealOK", "countD 6 countF 4", "countE 3")]
    [InlineData(typeof(ShrineTalking2), "shrine", "UIShrineTalk", "DealOK", "countD 4 countF 4", "countFlower 1")]
    [InlineData(typeof(WizardTalking), "wizard", "UIWizardTalk", "DealOK", "count01 30", "countE 3")]
    [InlineData(typeof(OrdinaryTalking), "ordinary", "UIOrdinaryTalk", "DealOK", "count01 30", "countC 5")]
    [InlineData(typeof(SurgeonTalking), "surgeon", "UISurgeonTalk", "SurgeonDealOK", "countB 5 countD 3", "countE 5")]
    [InlineData(typeof(ScienceTalking), "science", "UIScenceTalk", "ScienceDealOK", "countA 5 countB 7", "countC 5")]
    [InlineData(typeof(DinoTrebleTalking), "dinoTreble", "UIDinoTrebleTalk", "DealOK", "countFish 1", "countE 4")]
    public void TradesThroughTheDealPanel(System.Type type, string name, string tap, string dealOK, string price, string goods)
    {
        Component villager = Make(type, name);
        GameNumber game = (GameNumber)type.GetField("gameNumber").GetValue(villager);
        GameObject deal = ((UISetting)type.GetField("uiSetting").GetValue(villager)).UIDeal;
        // The counter field is the prefix plus "Number", for example crazyNumber.
        FieldInfo number = type.GetField(name + "Number");
        // The panel starts hidden, so activeSelf reflects only what the dialogue does.
        deal.SetActive(false);
        Enter(villager);

        // One short of the price: the offer steps back and the panel never opens.
        Stock(game, price, -1);
        Press(villager, KeyCode.J, 8);
        Assert.False(deal.activeSelf);

        Stock(game, price, 0);
        // Presses are capped at eight, enough to reach every row's offer, and stop as soon as the
        // panel opens.
        for (int i = 0; i < 8 && !deal.activeSelf; i++)
        {
            Press(villager);
        }
        // The step at which the offer opened is kept so later sections can rewind to just before
        // it.
        int offered = (int)number.GetValue(villager);
        // Space declines the deal: the panel closes and the counters keep the full price, e.g. 10
        // for crazy.
        Press(villager, KeyCode.Space);
        Assert.False(deal.activeSelf);
        Assert.Equal(Count(price), Count(price, game));

        // Leaving closes the deal: with the stock spent elsewhere, J on the way back trades nothing.
        number.SetValue(villager, offered - 1);
        Press(villager);
        Exit(villager);
        Stock(game, price, -1);
        Enter(villager);
        Press(villager);
        // After returning one short, nothing is traded. The price total drops by one per pair: for
        // crazy, 10 - 4/2 = 8. Goods stay 0 and the panel stays closed.
        Assert.Equal((Count(price) - price.Split(' ').Length / 2, 0, false), (Count(price, game), Count(goods, game), deal.activeSelf));

        Stock(game, price, 0);
        number.SetValue(villager, offered - 1);
        // At offered-1 one press opens the panel and the next confirms it: the price counters fall
        // to 0 and the goods reach their listed amount.
        Press(villager);
        Assert.True(deal.activeSelf);
        Press(villager);
        Assert.Equal((0, Count(goods)), (Count(price, game), Count(goods, game)));
        Assert.False(deal.activeSelf);

        number.SetValue(villager, 0);
        Stock(game, price, 0);
        for (int i = 0; i < 8 && !deal.activeSelf; i++)
        {
            // The tap method from step 0 is called until the panel opens, with the same cap of
            // eight.
            type.GetMethod(tap).Invoke(villager, null);
        }
        type.GetMethod(dealOK).Invoke(villager, null);
        // Goods double because the earlier trade's goods remain, e.g. 8 countE for crazy.
        Assert.Equal((0, 2 * Count(goods)), (Count(price, game), Count(goods, game)));
    }

    /// <summary>Sets each counter of the list ("countA 5 countD 5") to its amount plus more.</summary>
    private static void Stock(GameNumber game, string list, int more)
    {
        // Words alternate between counter name and amount, so i steps by two. For example,
        // ("countA 5 countD 5", -1) sets countA and countD to 4.
        string[] words = list.Split(' ');
        for (int i = 0; i < words.Length; i += 2)
        {
            typeof(GameNumber).GetField(words[i]).SetValue(game, int.Parse(words[i + 1]) + more);
        }
    }

    /// <summary>The sum of the list's amounts, or with a game, of its counters.</summary>
    private static int Count(string list, GameNumber game = null)
    {
        // RemoveEmptyEntries drops empty pieces left by repeated spaces, keeping the names and
        // amounts paired.
        string[] words = list.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        int sum = 0;
        for (int i = 0; i < words.Length; i += 2)
        {
            // Without a game "countA 5 countD 5" gives 10. With a game it gives the current countA
            // plus countD.
            sum += game == null ? int.Parse(words[i + 1]) : (int)typeof(GameNumber).GetField(words[i]).GetValue(game);
        }
        return sum;
    }

    [Fact]
    public void NimbleOffersThreeDealsOnceEach()
    {
        NimbleTalking nimble = Villager<NimbleTalking>();
        GameNumber game = nimble.gameNumber;
        (game.countD, game.countF, game.count01, game.countA, game.countB) = (6, 6, 60, 4, 4);
        // Four presses open the deal menu.
        Press(nimble, KeyCode.J, 4);
        Assert.True(nimble.dealMenu.activeSelf);
        nimble.NimbleDeal01();
        nimble.NimbleDeal01();
        nimble.NimbleDeal02();
        nimble.NimbleDeal03();
        // Together the deals spend 3 D, 3 F, 30 crystals, 2 A and 2 B and give 6 C and 2 E. The
        // repeated NimbleDeal01 call adds nothing.
        Assert.Equal((3, 3, 30, 2, 2, 6, 2), (game.countD, game.countF, game.count01, game.countA, game.countB, game.countC, game.countE));
        // After its trade, deal 1's button is swapped for dealNoButton01.
        Assert.Equal((false, true), (nimble.dealButton01.activeSelf, nimble.dealNoButton01.activeSelf));
        Press(nimble);
        // After all three trades, a press shows the nothing-left line at step 6 and closes the
        // menu.
        Assert.Equal(("我这没有你需要的了，加油", 6, false), (nimble.nimbleTalkLabel.text, nimble.nimbleNumber, nimble.dealMenu.activeSelf));

        nimble.nimbleNumber = 0;
        // On the tap path, three calls from 0 reopen the menu.
        Times(3, nimble.UINimbleTalk);
        Assert.True(nimble.dealMenu.activeSelf);
    }

    [Fact]
    public void ShrineKeyPathTakesFiveTipsThenGivesThreePeonies()
    {
        ShrineTalking shrine = Villager<ShrineTalking>();
        shrine.gameNumber.count01 = 50;
        // The presses are capped at 40 and stop when peonies arrive. Five tips of 10 use all 50
        // crystals, giving 3 countC at step 32.
        for (int press = 0; press < 40 && shrine.gameNumber.countC == 0; press++)
        {
            Press(shrine);
        }
        Assert.Equal((0, 3, 32), (shrine.gameNumber.count01, shrine.gameNumber.countC, shrine.shrineNumber));
        Press(shrine);
        Assert.Equal("感谢您一直对我的支持！", shrine.shrineTalkLabel.text);
        // A tip offered, the player walks off and spends a crystal: back, J asks again and stops.
        shrine.shrineNumber = 3;
        shrine.gameNumber.count01 = 10;
        Press(shrine);
        Exit(shrine);
        shrine.gameNumber.count01 = 9;
        Enter(shrine);
        Press(shrine);
        Assert.Equal((9, 2), (shrine.gameNumber.count01, shrine.shrineNumber));
    }
    [Fact]
    public void MailManSellsThreeLiliesForFortyCrystals()
    {
        // Make does not enter the trigger itself, so Enter is called before pressing.
        MailManTalking2 mailMan = Make<MailManTalking2>();
        mailMan.gameNumber.count01 = 40;
        Enter(mailMan);
        Press(mailMan, KeyCode.J, 5);
        Assert.Equal("40水晶交换3份百合,是否交易？", mailMan.uiSetting.UIDealLabel.text);
        // Confirming spends all 40 crystals for 3 countE and moves to the closing line.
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
            // steppedBack limits the step-back to one time, so the loop can then confirm the third
            // tip and finish.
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
                // While the panel is open, the loop confirms with DealOK; otherwise it taps the
                // talk method.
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
        // With the chief at step 12, both the key and tap paths move the surgeon from 6 to 9, and
        // the next press sends the player to the chief.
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
