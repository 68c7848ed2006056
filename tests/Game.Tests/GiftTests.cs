/*
 * Checks the villagers whose talks change the shared herb counts on GameNumber (countA to countF,
 * countFish, countBox) and the counters of the villagers they are linked to. Each test makes one
 * villager with the player in its trigger, walks the talk with J presses and asserts the counts
 * and counters. It then resets the counter and repeats the exchange through the tap method, where
 * a giver adds its amounts a second time. Where a villager waits on a partner, the partner's
 * counter is set by hand to open the next step.
 */
using UnityEngine;
using Xunit;

/// <summary>The villagers who give, take back and reward.</summary>
public class GiftTests : SceneTest
{
    [Fact]
    public void MailManDeliversLiliesAndGoldthread()
    {
        MailManTalking mailMan = Villager<MailManTalking>();
        // Two presses reach the delivery: 3 lilies in countE, 4 goldthread in countF, and the
        // shared cue sound plays.
        Press(mailMan, KeyCode.J, 2);
        Assert.Equal((3, 4, true), (mailMan.gameNumber.countE, mailMan.gameNumber.countF, sound.isPlaying));
        Assert.Equal("这是您的快递，请査收，\n3份百合和4份黄连,在这签个字。", mailMan.mailManTalkLabel.text);
        // From counter 0 one tap delivers again, so the counts double to 6 and 8.
        mailMan.mailManNumber = 0;
        mailMan.UIMailManTalk();
        Assert.Equal((6, 8), (mailMan.gameNumber.countE, mailMan.gameNumber.countF));
    }

    [Fact]
    public void NunHandsOverLingzhiAndGoldthread()
    {
        NunTalking nun = Villager<NunTalking>();
        // Four presses still give no lingzhi; the fifth hands over 4 each in countA and countF.
        Press(nun, KeyCode.J, 4);
        Assert.Equal(0, nun.gameNumber.countA);
        Press(nun);
        Assert.Equal((4, 4), (nun.gameNumber.countA, nun.gameNumber.countF));
        Assert.Equal("这4份灵芝和4份黄连，请您务必转交给他。", nun.nunTalkLabel.text);
        nun.nunNumber = 0;
        // Four taps from 0 give the same gift again, reaching 8 of each.
        Times(4, nun.UINunTalk);
        Assert.Equal((8, 8), (nun.gameNumber.countA, nun.gameNumber.countF));
    }

    [Fact]
    public void NurseGivesLoquatAndGoldthread()
    {
        NurseTalking nurse = Villager<NurseTalking>();
        // Four presses give 3 loquat in countB and 3 goldthread in countF and leave her counter at
        // 4.
        Press(nurse, KeyCode.J, 4);
        Assert.Equal((3, 3, 4), (nurse.gameNumber.countB, nurse.gameNumber.countF, nurse.nurseNumber));
        nurse.nurseNumber = 0;
        // Three taps from 0 add the same 3 and 3 again.
        Times(3, nurse.UINurseTalk);
        Assert.Equal((6, 6), (nurse.gameNumber.countB, nurse.gameNumber.countF));

        // After the game, a tap shows her last line.
        nurse.nurseNumber = 30;
        // The box is hidden first so the assertion shows that the tap at 30 reopened it.
        nurse.nurseTalk.SetActive(false);
        nurse.UINurseTalk();
        Assert.Equal(("治疗术！圣光术！恭喜你满血恢复。", true), (nurse.nurseTalkLabel.text, nurse.nurseTalk.activeSelf));
    }

    [Fact]
    public void HeadNurseTakesTheHerbsOnlyAfterTheNurseAndGivesPeonies()
    {
        NurseTalking2 head = Villager<NurseTalking2>();
        GameNumber game = head.gameNumber;
        (game.countB, game.countF) = (3, 3);
        // While the nurse's counter is not 3, five presses stop the head nurse at 3 and she takes
        // no loquat.
        Press(head, KeyCode.J, 5);
        Assert.Equal((3, 3), (head.nurseNumber, game.countB));
        // With the nurse done but only 2 goldthread, one short of the 3 she takes, her counter
        // still holds at 3.
        head.nurse.nurseNumber = 3;
        game.countF = 2;
        Press(head, KeyCode.J, 2);
        Assert.Equal(3, head.nurseNumber);
        game.countF = 3;
        // With 3 of each, four presses take all of countB and countF, give 3 peonies in countC and
        // end at 7.
        Press(head, KeyCode.J, 4);
        Assert.Equal((0, 0, 3, 7), (game.countB, game.countF, game.countC, head.nurseNumber));
        Assert.Equal("这3份白芍送给你吧，出门在外要照顾好自己。", head.nurseTalkLabel.text);

        head.nurseNumber = 3;
        (game.countB, game.countF) = (3, 3);
        // Four taps from 3 repeat the exchange: countB empties again and countC reaches 6.
        Times(4, head.UINurseTalk);
        Assert.Equal((0, 6), (game.countB, game.countC));

        // At 30 a tap reopens the hidden box, as it does for the nurse.
        head.nurseNumber = 30;
        head.nurseTalk.SetActive(false);
        head.UINurseTalk();
        Assert.True(head.nurseTalk.activeSelf);
    }

    [Fact]
    public void LittleRedHoodSendsMedicineToHerSister()
    {
        RedHoodTalking redHood = Villager<RedHoodTalking>();
        // Four presses give 3 each in countB and countD and leave her counter at 4.
        Press(redHood, KeyCode.J, 4);
        Assert.Equal((3, 3, 4), (redHood.gameNumber.countB, redHood.gameNumber.countD, redHood.redHoodNumber));
        redHood.redHoodNumber = 0;
        Times(3, redHood.UIRedHoodTalk);
        Assert.Equal((6, 6), (redHood.gameNumber.countB, redHood.gameNumber.countD));
    }

    [Fact]
    public void SisterTakesTheMedicineMovesLittleRedHoodOnAndGivesPeonies()
    {
        RedHoodTalking2 sister = Villager<RedHoodTalking2>();
        GameNumber game = sister.gameNumber;
        (game.countB, game.countD) = (3, 3);
        // Until Little Red Hood's counter is 3, five presses stop the sister at 3 and she takes
        // nothing.
        Press(sister, KeyCode.J, 5);
        Assert.Equal((3, 3), (sister.redHoodNumber, game.countB));
        sister.redHood.redHoodNumber = 3;
        // Three presses take both herbs, give 3 peonies and move both counters to 6.
        Press(sister, KeyCode.J, 3);
        Assert.Equal((0, 0, 3, 6, 6), (game.countB, game.countD, game.countC, sister.redHood.redHoodNumber, sister.redHoodNumber));

        (sister.redHoodNumber, sister.redHood.redHoodNumber, game.countB, game.countD) = (3, 3, 3, 3);
        // Three taps from 3, with 3 of each herb, repeat the exchange, so countC reaches 6.
        Times(3, sister.UIRedHoodTalk);
        Assert.Equal((0, 6, 6), (game.countB, game.countC, sister.redHood.redHoodNumber));
    }

    [Fact]
    public void ElderBlueIdolSendsHoneysuckleAndThanksWithLiliesOnceTheYoungerIsWell()
    {
        BlueIdolTalking elder = Villager<BlueIdolTalking>();
        // Four presses give 4 honeysuckle in countD; without the younger idol at 4, two more
        // presses leave the elder at 4.
        Press(elder, KeyCode.J, 4);
        Assert.Equal(4, elder.gameNumber.countD);
        Press(elder, KeyCode.J, 2);
        Assert.Equal(4, elder.blueIdolNumber);
        // With the younger at 4, three presses give 2 lilies and move the younger to 6 and the
        // elder to 7.
        elder.blueIdol.blueIdolNumber = 4;
        Press(elder, KeyCode.J, 3);
        Assert.Equal((2, 6, 7), (elder.gameNumber.countE, elder.blueIdol.blueIdolNumber, elder.blueIdolNumber));
        Assert.Equal("这2份百合是我的心意，请您收下。", elder.blueIdolTalkLabel.text);

        (elder.blueIdolNumber, elder.blueIdol.blueIdolNumber) = (5, 4);
        // Two taps from 5, with the younger at 4, pay again: countE reaches 4 and the younger is
        // moved to 6 once more.
        Times(2, elder.UIBlueIdolTalk);
        Assert.Equal((4, 6), (elder.gameNumber.countE, elder.blueIdol.blueIdolNumber));
    }

    [Fact]
    public void YoungerBlueIdolTakesTheHoneysuckleOnlyFromTheElder()
    {
        BlueIdolTalking2 younger = Villager<BlueIdolTalking2>();
        younger.gameNumber.countD = 4;
        // Until the elder's counter is 3, three presses stop her at 1 and she keeps all 4 in
        // countD.
        Press(younger, KeyCode.J, 3);
        Assert.Equal((1, 4), (younger.blueIdolNumber, younger.gameNumber.countD));
        younger.blueIdol.blueIdolNumber = 3;
        Press(younger, KeyCode.J, 2);
        Assert.Equal((0, 3), (younger.gameNumber.countD, younger.blueIdolNumber));

        (younger.blueIdolNumber, younger.gameNumber.countD) = (0, 4);
        // Two taps from 0 take all the honeysuckle, reading the elder's counter still at 3.
        Times(2, younger.UIBlueIdolTalk);
        Assert.Equal(0, younger.gameNumber.countD);
    }

    [Fact]
    public void PirateCookGivesAFishOnceTheCaptainIsHelped()
    {
        ChefTalking2 cook = Villager<ChefTalking2>();
        // Neither the captain's starting counter nor 8 lets the cook past 3; at 6, three presses
        // give one fish and end at 6.
        Press(cook, KeyCode.J, 5);
        Assert.Equal(3, cook.chefNumber);
        cook.pirate.pirateNumber = 8;
        Press(cook, KeyCode.J, 2);
        Assert.Equal(3, cook.chefNumber);
        cook.pirate.pirateNumber = 6;
        Press(cook, KeyCode.J, 3);
        Assert.Equal((1, 6), (cook.gameNumber.countFish, cook.chefNumber));

        // Two taps from 4 give a second fish.
        cook.chefNumber = 4;
        Times(2, cook.UIChefTalk);
        Assert.Equal(2, cook.gameNumber.countFish);
    }

    [Fact]
    public void BanditTakesOneGoldthreadAVisitAndReturnsTenWithAMedal()
    {
        CrusaderTalking bandit = Villager<CrusaderTalking>();
        GameNumber game = bandit.gameNumber;
        // With no goldthread, three presses show the refusal line and set the counter to 5; one
        // more press returns it to 1.
        Press(bandit, KeyCode.J, 3);
        Assert.Equal(("你连一份黄连都没有，还不快去找！！", 5), (bandit.crusaderTalkLabel.text, bandit.crusaderNumber));
        Press(bandit);
        Assert.Equal(1, bandit.crusaderNumber);

        game.countF = 10;
        // The loop is capped at 60 presses so a counter that never reaches 7 fails the assertions
        // instead of hanging; by 7 all 10 deals are done, countF is back at 10 and medal A is
        // shown.
        for (int i = 0; i < 60 && bandit.crusaderNumber != 7; i++)
        {
            Press(bandit);
        }
        Assert.Equal((10, 10, 1), (game.countF, bandit.dealNumber, bandit.gameSave.achrievementCountC));
        Assert.Equal((true, false), (bandit.achrievementA.activeSelf, bandit.achrievementB.activeSelf));

        (bandit.crusaderNumber, bandit.dealNumber) = (1, 9);
        Times(3, bandit.UICrusaderTalk);
        Assert.Equal((6, 10), (bandit.crusaderNumber, bandit.dealNumber));
    }

    [Fact]
    public void NightWalkerSendsABoxAndPaysWithLiliesOnceTheGangIsFound()
    {
        MimeTalking mime = Villager<MimeTalking>();
        GameNumber game = mime.gameNumber;
        // With 2 goldthread, five presses give the box (countBox 1) and end at 5; one more press
        // drops the counter to 4.
        game.countF = 2;
        Press(mime, KeyCode.J, 5);
        Assert.Equal((1, 5), (game.countBox, mime.mimeNumber));
        Press(mime);
        Assert.Equal(4, mime.mimeNumber);
        // With the gang leader's counter at 2, three presses take both goldthread, give 3 lilies
        // and end at 8.
        mime.ninja.ninjaNumber = 2;
        Press(mime, KeyCode.J, 3);
        Assert.Equal((0, 3, 8), (game.countF, game.countE, mime.mimeNumber));
        // The supplies spent on the way: he takes none and the step goes back.
        (mime.mimeNumber, game.countF) = (6, 1);
        Press(mime);
        Assert.Equal((1, 5), (game.countF, mime.mimeNumber));

        (mime.mimeNumber, game.countF) = (4, 2);
        // Three taps from 4 with 2 goldthread repeat the payment: countF falls to 0 and countE
        // reaches 6.
        Times(3, mime.UIMimeTalk);
        Assert.Equal((0, 6), (game.countF, game.countE));
    }

    [Fact]
    public void GangLeaderGivesSuppliesTakesTheBoxAndPaysWithPeonies()
    {
        NinjaTalking ninja = Villager<NinjaTalking>();
        GameNumber game = ninja.gameNumber;
        // Five presses give 2 goldthread for the trip and end at 3; the box is then set by hand.
        Press(ninja, KeyCode.J, 5);
        Assert.Equal((2, 3), (game.countF, ninja.ninjaNumber));
        game.countBox = 1;
        // Three presses take the box, give 2 peonies and end at 7.
        Press(ninja, KeyCode.J, 3);
        Assert.Equal((0, 2, 7), (game.countBox, game.countC, ninja.ninjaNumber));

        (ninja.ninjaNumber, game.countBox) = (3, 1);
        // Three taps from 3 with one box take it again, so countC reaches 4.
        Times(3, ninja.UINinjaTalk);
        Assert.Equal((0, 4), (game.countBox, game.countC));
    }

    [Fact]
    public void PinkIdolSendsLoquatToHerBunny()
    {
        PinkIdolTalking2 owner = Villager<PinkIdolTalking2>();
        // Four presses give 10 loquat and set the bunny's counter to 5.
        Press(owner, KeyCode.J, 4);
        Assert.Equal((10, 5), (owner.gameNumber.countB, owner.pinkBunny.pinkBunnyNumber));
        owner.pinkIdolNumber = 6;
        Press(owner);
        Assert.Equal("我的小粉兔没事？那真是太好了。", owner.pinkIdolTalkLabel.text);
        (owner.pinkIdolNumber, owner.pinkBunny.pinkBunnyNumber) = (0, 0);
        // Three taps from 0, with both counters reset, add 10 more loquat and again set the bunny
        // to 5.
        Times(3, owner.UIPinkIdolTalk);
        Assert.Equal((20, 5), (owner.gameNumber.countB, owner.pinkBunny.pinkBunnyNumber));
    }

    [Fact]
    public void PinkBunnyGivesGoldthreadThenPeoniesAndEasesItsOwner()
    {
        PinkBunnyTalking bunny = Villager<PinkBunnyTalking>();
        // Three presses give 4 goldthread; then, at 5, three more give 4 peonies, set the owner's
        // counter to 6 and end at 8.
        Press(bunny, KeyCode.J, 3);
        Assert.Equal(4, bunny.gameNumber.countF);
        bunny.pinkBunnyNumber = 5;
        Press(bunny, KeyCode.J, 3);
        Assert.Equal((4, 6, 8), (bunny.gameNumber.countC, bunny.pinkIdol2.pinkIdolNumber, bunny.pinkBunnyNumber));

        bunny.pinkBunnyNumber = 0;
        // Two taps from 0 give the 4 goldthread again.
        Times(2, bunny.UIPinkBunnyTalk);
        Assert.Equal(8, bunny.gameNumber.countF);
    }
}
