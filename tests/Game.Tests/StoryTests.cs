/*
 * Exercises the story dialogues of the chief, the samurai and the princess by key presses and
 * direct tap-method calls, asserting how each dialogue counter advances, jumps or steps back. The
 * counters it reaches through each villager's fields (crystals count01, cordyceps countM, herbs
 * countJ to countL) decide the branches. The samurai's first craft also writes other villagers'
 * counters and the chief's judgeNumber, so the chief's poison story sits between the other two.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The village chief, the samurai and the princess.</summary>
public class StoryTests : SceneTest
{
    [Fact]
    public void ChiefTeachesTellsThePoisonStoryAndAsksForTheChoice()
    {
        Talking chief = Villager<Talking>();
        // The chief's count01 field holds the shared GameNumber, so changing game.count01 below
        // changes which branch the dialogue takes.
        GameNumber game = chief.count01;
        chief.blackSaveSelf.SetActive(false);
        Press(chief, KeyCode.J, 5);
        // With count01 at its starting value the dialogue stops at judgeNumber 3 on the
        // too-few-crystals line instead of advancing.
        Assert.Equal(("把村里的水晶全吃完了，再来找我。", 3), (chief.judgeTalkLabel.text, chief.judgeNumber));
        // With 25 crystals the gate passes: judgeNumber reaches 7, Zeus is shown and
        // NewTeachCollider is hidden.
        game.count01 = 25;
        Press(chief, KeyCode.J, 3);
        Assert.Equal((7, true, false), (chief.judgeNumber, chief.Zeus.activeSelf, chief.NewTeachCollider.activeSelf));

        // From step 15 one press sets the counters of the surgeon, Zeus, science and pink idol
        // villagers to 11, 12, 11 and 11.
        chief.judgeNumber = 15;
        Press(chief);
        Assert.Equal((11, 12, 11, 11), (chief.surgeon.surgeonNumber, chief.zeus.zeusNumber, chief.science.scienceNumber, chief.pinkIdol.pinkIdolNumber));

        // From 18 the presses reach 21, where the cordyceps choice panel judgeDeal opens with its
        // question.
        chief.judgeNumber = 18;
        chief.judgeDeal.SetActive(false);
        Press(chief, KeyCode.J, 3);
        Assert.Equal(("是否要用冬虫夏草拯救村长，拯救村民？", true, 21), (chief.judgeLabel.text, chief.judgeDeal.activeSelf, chief.judgeNumber));
        // Starting from two cordyceps, the presses leave one, show the thank-you line and keep
        // blackSaveSelf hidden.
        game.countM = 2;
        Press(chief, KeyCode.J, 2);
        Assert.Equal((1, "谢谢你救了我们！", false), (game.countM, chief.judgeTalkLabel.text, chief.blackSaveSelf.activeSelf));
        // A second run at step 21 with one cordyceps left takes the last one, and this time
        // blackSaveSelf is shown.
        chief.judgeNumber = 21;
        chief.blackSaveSelf.SetActive(false);
        Press(chief);
        Assert.Equal((0, true), (game.countM, chief.blackSaveSelf.activeSelf));

        chief.judgeNumber = 21;
        // The tap path at 21 steps back to 20 rather than forward.
        chief.UIJudgeTalk();
        Assert.Equal(20, chief.judgeNumber);
        chief.judgeNumber = 21;
        // Space at 21 hides the chief's own object and Zeus.
        Press(chief, KeyCode.Space);
        Assert.Equal((false, false), (chief.gameObject.activeSelf, chief.Zeus.activeSelf));

        // Step 0 on the tap path shows the opening controls line.
        chief.judgeNumber = 0;
        chief.UIJudgeTalk();
        Assert.Equal("左边是滑轮控制移动，右边是对话和跳跃按钮。", chief.judgeTalkLabel.text);
    }

    [Fact]
    public void SamuraiCraftsTheCordycepsAndItsFirstOneStartsThePlague()
    {
        // The music object with the BgMusic tag and an AudioSource lets the assert at 68 see the
        // first craft switch the music off.
        GameObject music = new GameObject("music") { tag = "BgMusic" };
        AudioSource tune = music.AddComponent<AudioSource>();
        SamurTalking samurai = Villager<SamurTalking>();
        GameNumber game = samurai.gameNumber;
        PlayerMove move = player.GetComponent<PlayerMove>();
        Frames(1);
        // Movement stays off during the opening lines. The next press ends them, turns movement
        // back on and leaves samurNumber at 1.
        Press(samurai, KeyCode.J, 2);
        Assert.False(move.enabled);
        Press(samurai);
        Assert.Equal((true, 1), (move.enabled, samurai.samurNumber));

        (game.countJ, game.countK, game.countL) = (2, 2, 2);
        // With two each of herbs J, K and L, the presses reach step 8, open samurDeal and stop
        // movement.
        Press(samurai, KeyCode.J, 7);
        Assert.Equal((8, true, false), (samurai.samurNumber, samurai.samurDeal.activeSelf, move.enabled));
        // The first craft gives one cordyceps, spends one countJ (2 to 1), jumps samurNumber to
        // 10, switches the music off, shows final and black and hides Item.
        samurai.SamurDeal();
        Assert.Equal((1, 1, 10), (game.countM, game.countJ, samurai.samurNumber));
        Assert.Equal((false, true, true, false), (tune.enabled, samurai.final.activeSelf, samurai.black.activeSelf, samurai.Item.activeSelf));
        // Every villager it links to but the chief.
        foreach (FieldInfo field in typeof(SamurTalking).GetFields())
        {
            // Array.Find takes the first field of each linked type whose name ends in "Number".
            // The chief's Talking type is skipped because the chief is checked separately at 79.
            FieldInfo state = field.FieldType == typeof(Talking) ? null : System.Array.Find(field.FieldType.GetFields(), f => f.Name.EndsWith("Number"));
            // Only int counters on types whose name contains "alking" are checked, so fields of
            // other types drop out.
            if (state != null && state.FieldType == typeof(int) && field.FieldType.Name.Contains("alking"))
            {
                // The first craft sets the ShrineTalking counter to 50 and every other checked
                // counter to 20.
                Assert.Equal(field.FieldType == typeof(ShrineTalking) ? 50 : 20, (int)state.GetValue(field.GetValue(samurai)));
            }
        }
        // The following press moves the chief to judgeNumber 18, the step just before the
        // cordyceps choice in the chief's test.
        Press(samurai);
        Assert.Equal(18, samurai.judge.judgeNumber);

        // A second craft adds a cordyceps (1 to 2) but leaves the surgeon's counter at 5, so the
        // villager reset does not run again.
        samurai.surgeon.surgeonNumber = 5;
        samurai.SamurDeal();
        Assert.Equal((2, 5), (game.countM, samurai.surgeon.surgeonNumber));
        // A third call leaves countM at 2.
        samurai.SamurDeal();
        Assert.Equal(2, game.countM);

        samurai.samurNumber = 0;
        move.enabled = true;
        samurai.samurTalk.SetActive(false);
        // The tap path from 0 jumps to step 2, opens samurTalk and stops movement.
        samurai.UISamurTalk();
        Assert.Equal((false, 2, true), (move.enabled, samurai.samurNumber, samurai.samurTalk.activeSelf));
    }

    [Fact]
    public void PrincessEndsWithAllSavedWhileTheChiefStandsElseOnlyHer()
    {
        FlowerTalking princess = Villager<FlowerTalking>();
        // Both endings start hidden, so the assert shows which one the dialogue turns on.
        princess.blackSaveAll.SetActive(false);
        princess.blackSaveGirl.SetActive(false);
        // With the chief active, the presses show blackSaveAll, not blackSaveGirl, and set
        // achrievementCountA to 1.
        Press(princess, KeyCode.J, 2);
        Assert.Equal((true, false, 1), (princess.blackSaveAll.activeSelf, princess.blackSaveGirl.activeSelf, princess.gamesave.achrievementCountA));

        princess.flowerNumber = 10;
        Press(princess, KeyCode.J, 3);
        Assert.Equal("你愿意留下来跟我一起保护这世界吗。", princess.flowerTalkLabel.text);

        // With the chief's object inactive, the tap path from 0 shows blackSaveGirl instead.
        princess.judge.SetActive(false);
        princess.flowerNumber = 0;
        princess.UIFlowerTalk();
        Assert.True(princess.blackSaveGirl.activeSelf);
    }
}
