/*
 * Covers the village interface: the tutorial, pickups, the bag and item pages, the menus, the
 * crystal and play-time medals, the flower-girl rescue and both tree-felling events. Keys are
 * added to Input.keysDown before Frames(1), so the next frame's update reads them. Village builds
 * the chief under the name "judge" before UISetting and calls Dressed, and the settings tests read
 * both through its fields.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The village's interface, medals and the tree-felling event.</summary>
public class VillageTests : SceneTest
{
    [Fact]
    public void TutorialStepsThroughSevenTextsThenGoes()
    {
        // Each LeadPress moves one text on. The first plays joystak, the second sets it to play
        // once and plays the talk and jump buttons, the seventh shows the closing text and the
        // eighth hides the object.
        StartLead lead = Make<StartLead>();
        lead.LeadPress();
        Assert.Equal(("这是摇杆，控制移动", true), (lead.leadLabel.text, lead.joystak.isPlaying));
        lead.LeadPress();
        Assert.Equal((WrapMode.Once, true, true), (lead.joystak.wrapMode, lead.talkButton.isPlaying, lead.jupButton.isPlaying));
        for (int i = 0; i < 5; i++)
        {
            lead.LeadPress();
        }
        Assert.Equal(("谢谢你的支持，祝你游戏愉快", WrapMode.Once), (lead.leadLabel.text, lead.bagButton.wrapMode));
        Assert.True(lead.gameObject.activeSelf);
        lead.LeadPress();
        Assert.False(lead.gameObject.activeSelf);
    }

    [Fact]
    public void PickupsCountOnceForThePlayerOnly()
    {
        GameCount crystal = Make<GameCount>();
        Component[] herbs = { Make<GameCountA>(), Make<GameCountB>(), Make<GameCountC>(), Make<GameCountD>(), Make<GameCountF>() };
        GameNumber game = crystal.count01;
        // A non-player collider leaves count01 at 0, the crystal still shown and no sound played.
        Component stranger = new GameObject("stranger").AddComponent<CharacterController>();
        crystal.gameObject.SendMessage("OnTriggerEnter", stranger);
        Assert.Equal((0, true, false), (game.count01, crystal.gameObject.activeSelf, sound.isPlaying));

        Enter(crystal);
        // Each herb the player enters hides itself and adds one to its own counter.
        foreach (Component herb in herbs)
        {
            Enter(herb);
            Assert.False(herb.gameObject.activeSelf);
        }
        Assert.Equal((1, 1, 1, 1, 1, 1), (game.count01, game.countA, game.countB, game.countC, game.countD, game.countF));
        // The crystal adds one to liveNumber, hides itself and plays the sound.
        Assert.Equal((1, false, true), (crystal.liveNumber, crystal.gameObject.activeSelf, sound.isPlaying));
    }

    [Fact]
    public void BagShowsEveryCounterAndStopsMovementWhileOpen()
    {
        UISetting setting = Village();
        GameNumber game = setting.count01;
        (game.countA, game.countC, game.countM, game.countFish, game.countFlower, game.count01) = (2, 4, 1, 3, 5, 7);
        Input.keysDown.Add(KeyCode.B);
        Frames(1);
        // Each label reads the item name, "*" and the counter, e.g. countA 2 gives the lingzhi
        // label with *2.
        Assert.Equal(("灵芝*2", "白芍*4", "冬虫夏草*1", "烤鱼*3", "鲜花*5", "水晶*7"),
            (setting.AAALabel.text, setting.CCCLabel.text, setting.MMMLabel.text, setting.FishLabel.text, setting.FlowerLabel.text, setting.MoneyLabel.text));
        Assert.Equal((true, false, false), (setting.bag.activeSelf, setting.mapButton.activeSelf, player.GetComponent<PlayerMove>().enabled));
        // With countC above 0 the bag shows cccIcon, not cccNoIcon.
        Assert.Equal((true, false), (setting.itemFlash.cccIcon.activeSelf, setting.itemFlash.cccNoIcon.activeSelf));

        game.countC = 0;
        setting.GetGet();
        // GetGet swaps bagBag for getGet, and BagBag swaps them back and rewrites the labels.
        Assert.Equal((false, true), (setting.bagBag.activeSelf, setting.getGet.activeSelf));
        setting.BagBag();
        // After the refresh the label reads *0, cccNumber is 1 and cccIcon stays shown.
        Assert.Equal(("白芍*0", true, false, 1), (setting.CCCLabel.text, setting.bagBag.activeSelf, setting.getGet.activeSelf, setting.itemFlash.cccNumber));
        Assert.True(setting.itemFlash.cccIcon.activeSelf);

        setting.OpenDeal();
        Assert.True(setting.UIDeal.activeSelf);
        setting.CloseDeal();
        Assert.False(setting.UIDeal.activeSelf);

        Input.keysDown.Add(KeyCode.B);
        Frames(1);
        // A second B press closes the bag, shows the map button again and restores movement.
        Assert.Equal((false, true, true), (setting.bag.activeSelf, setting.mapButton.activeSelf, player.GetComponent<PlayerMove>().enabled));
    }

    [Fact]
    public void EachItemPageOpensInPlaceOfTheListAndCloses()
    {
        ItemFlash items = Make<ItemFlash>();
        foreach (MethodInfo show in typeof(ItemFlash).GetMethods())
        {
            // ItemIconShow is not a page, so it is skipped.
            if (!show.Name.EndsWith("Show") || show.Name == "ItemIconShow")
            {
                continue;
            }
            // A method named XyzShow pairs with the field xyz and the method XyzClose.
            string name = show.Name.Substring(0, show.Name.Length - 4);
            GameObject page = (GameObject)typeof(ItemFlash).GetField(char.ToLower(name[0]) + name.Substring(1)).GetValue(items);
            page.SetActive(false);
            show.Invoke(items, null);
            // While a page is open the Item list is hidden, and closing the page shows the list
            // again.
            Assert.Equal((false, true), (items.Item.activeSelf, page.activeSelf));
            typeof(ItemFlash).GetMethod(name + "Close").Invoke(items, null);
            Assert.Equal((true, false), (items.Item.activeSelf, page.activeSelf));
        }
    }

    [Fact]
    public void SettingsHelpAndExit()
    {
        UISetting setting = Village();
        bool quit = false;
        // gameExit is checked by whether Application.quitting is raised.
        Application.quitting += () => quit = true;
        setting.UIMenu.SetActive(false);
        // Escape toggles UIMenu on one frame and off on the next.
        Input.keysDown.Add(KeyCode.Escape);
        Frames(1);
        Assert.True(setting.UIMenu.activeSelf);
        Input.keysDown.Add(KeyCode.Escape);
        Frames(1);
        Assert.False(setting.UIMenu.activeSelf);
        setting.OpenSetting();
        Assert.True(setting.UIMenu.activeSelf);
        setting.CloseSetting();
        setting.OpenUIHelp();
        Assert.True(setting.UIHelp.activeSelf);
        setting.CloseUIHelp();
        Assert.False(setting.UIHelp.activeSelf);
        setting.blackAgain.SetActive(false);
        setting.flowerGirl.SetActive(false);
        setting.BlackAgain();
        setting.ShowFlowerGirl();
        Assert.Equal((true, true), (setting.blackAgain.activeSelf, setting.flowerGirl.activeSelf));
        setting.gameExit();
        Assert.True(quit);
    }

    [Fact]
    public void CrystalLabelAndTheHundredCrystalMedalOnce()
    {
        UISetting setting = Village();
        setting.count01.count01 = 99;
        Frames(1);
        // At 99 crystals the label updates but no medal sound plays.
        Assert.Equal(("水晶数:99", false), (setting.countLabel.text, sound.isPlaying));
        setting.count01.count01 = 100;
        setting.achrievementA.SetActive(false);
        Frames(1);
        // At 100 the medal's achrievementA is shown and achrievementB hidden, the sound plays and
        // achrievementCountD becomes 1.
        Assert.Equal(("水晶数:100", true, false, true, 1), (setting.countLabel.text, setting.achrievementA.activeSelf,
            setting.achrievementB.activeSelf, sound.isPlaying, setting.gameSave.achrievementCountD));
        sound.isPlaying = false;
        // A later frame still at 100 does not play the sound again.
        Frames(1);
        Assert.False(sound.isPlaying);
    }

    [Fact]
    public void FlowerGirlRescueInFourSteps()
    {
        UISetting setting = Village();
        Talking chief = setting.judge.GetComponent<Talking>();
        PlayerMove move = player.GetComponent<PlayerMove>();
        move.enabled = false;
        move.speed = 2;
        setting.newCollider.SetActive(false);
        setting.flowerGirl.SetActive(true);
        // The first J frame moves the chief to step 9 with its warning line. Three frames in all
        // bring flowerGirlNumber to 3.
        for (int step = 0; step < 3; step++)
        {
            Input.keysDown.Add(KeyCode.J);
            Frames(1);
            if (step == 0)
            {
                Assert.Equal((9, "你醒了傻孩子，黑森林里可是充满了危险的，你行事要更小心才是。"), (chief.judgeNumber, setting.judgeLabel.text));
            }
        }
        Assert.Equal(("咳咳，我会把你救出去的，咳咳。。。。。。。。。。", true, 3), (setting.flowerGirlLabel.text, setting.newCollider.activeSelf, setting.flowerGirlNumber));
        // By step 3 the player has been placed at x 51.45.
        Assert.Equal(51.45f, player.transform.position.x);
        Input.keysDown.Add(KeyCode.J);
        Frames(1);
        // The fourth J frame ends the rescue: speed 15, controller height 17.13, movement back on
        // and flowerGirl and black hidden.
        Assert.Equal((true, 15f, 17.13f, false, false), (move.enabled, move.speed, player.GetComponent<CharacterController>().height,
            setting.flowerGirl.activeSelf, setting.black.activeSelf));

        setting.flowerGirlNumber = 0;
        // On the tap path, two calls from 0 reach step 2.
        setting.UIFlowerTalking();
        setting.UIFlowerTalking();
        Assert.Equal(("救命啊！！咳咳，坚持住！！", 2), (setting.flowerGirlLabel.text, setting.flowerGirlNumber));
    }

    [Fact]
    public void PlayClockCarriesAndGivesTheTwentyMinuteMedalOnce()
    {
        Achievement clock = Make<Achievement>();
        (clock.timeCount, clock.min, clock.hour) = (59.95f, 19, 23);
        // One frame's time carries 59.95 past 60: timeCount resets to 0 and min goes to 20. The
        // labels still show 60 and 19, so they are written before the carry.
        Frames(1);
        Assert.Equal(("60秒", "19分", 0, 20, 0), (clock.timeS.text, clock.timeM.text, clock.timeCount, clock.min, clock.day));
        // Reaching 20 minutes shows medal A5, hides B5, plays the sound and sets
        // achrievementCountE to 1.
        Assert.Equal((true, false, true, 1), (clock.achrievementA5.activeSelf, clock.achrievementB5.activeSelf, sound.isPlaying, clock.gameSave.achrievementCountE));
        (clock.timeCount, clock.min) = (59.95f, 59);
        sound.isPlaying = false;
        // Carrying from 59 minutes rolls hour 23 to 0 and day to 1 without replaying the sound.
        Frames(1);
        Assert.Equal((0, 0, 1, false), (clock.min, clock.hour, clock.day, sound.isPlaying));

        clock.As3();
        Assert.Equal((true, true), (clock.show.activeSelf, clock.as3.activeSelf));
        Assert.StartsWith("这块勋章是奖励给乐善好施的玩家", clock.al.text);
        clock.CloseAs3();
        Assert.Equal((false, false), (clock.show.activeSelf, clock.as3.activeSelf));

        clock.gameSave.achrievementCountA = 1;
        clock.gameSave.achrievementCountB = 0;
        // achieveLoad shows the A icon for a count of 1 and the B icon for 0, for medals 1 and 2.
        clock.achieveLoad();
        Assert.Equal((true, false, false, true), (clock.achrievementA1.activeSelf, clock.achrievementB1.activeSelf,
            clock.achrievementA2.activeSelf, clock.achrievementB2.activeSelf));
    }

    [Fact]
    public void TreeFellingRunsItsTimedSequence()
    {
        TimberEvent timber = Make<TimberEvent>();
        // A second tree shares the event's clock, gameCount.
        TimberEvent second = Make<TimberEvent>("second");
        GameNumber game = timber.gameCount;
        PlayerMove move = player.GetComponent<PlayerMove>();
        timber.timberPlane.SetActive(false);
        timber.black.SetActive(false);
        // Entering shows timberPlane. The press hides it and the bag, slows movement to 2, plays
        // fallDown and sets timberNumber to 1.
        Enter(timber);
        Assert.True(timber.timberPlane.activeSelf);
        Press(timber);
        Assert.Equal((1, 1f, 2f, true, false, false, false), (timber.showPlane, game.timberNumber, move.speed,
            timber.fallDown.isPlaying, timber.ParkColliderPolice.activeSelf, timber.bag.activeSelf, timber.timberPlane.activeSelf));
        // Steps of 0.5 follow the timed sequence: black appears by 6 steps, movement stops and
        // playerFall plays by 14, and the particle is gone by 41.
        Frames(6, 0.5f);
        Assert.Equal((true, true), (timber.black.activeSelf, move.enabled));
        Frames(8, 0.5f);
        Assert.Equal((false, 2.7f, true), (move.enabled, player.GetComponent<CharacterController>().height, timber.playerFall.isPlaying));
        Frames(27, 0.5f);
        Assert.Equal((false, 1f), (timber.timberParticle.activeSelf, game.timberNumber));
        // One more step sets the shared timberNumber to 2.
        Frames(1, 0.5f);
        Assert.Equal(2f, game.timberNumber);

        second.timberPlane.SetActive(true);
        // The second tree's tap path, with its plane shown, sets showPlane to 1 and lights
        // blueLight.
        second.UITimberEvent();
        Assert.Equal((1, true), (second.showPlane, second.blueLight.activeSelf));
    }

    [Fact]
    public void SmallTreeFallsOnceByKeyOrTap()
    {
        TimberEvent2 tree = Make<TimberEvent2>();
        tree.lightBluePrefab.SetActive(false);
        Enter(tree);
        // Two J presses fell the tree: timberNumber 1, light shown and plane hidden.
        Press(tree, KeyCode.J, 2);
        Assert.Equal((1, true, false), (tree.timberNumber, tree.lightBluePrefab.activeSelf, tree.timberPlane.activeSelf));
        // A later tap and re-entry leave it felled: timberNumber stays 1 and no plane is shown.
        tree.UITimberEvent();
        Assert.Equal(1, tree.timberNumber);
        Enter(tree);
        Assert.False(tree.timberPlane.activeSelf);
    }

    /// <summary>The village's settings panel, with the chief it reads.</summary>
    private UISetting Village()
    {
        // The chief is made first under the name judge, which setting.judge reaches in the rescue
        // test.
        Make<Talking>("judge");
        UISetting setting = Make<UISetting>();
        // flowerGirl starts hidden, and only the rescue test turns it on.
        setting.flowerGirl.SetActive(false);
        Dressed();
        return setting;
    }
}
