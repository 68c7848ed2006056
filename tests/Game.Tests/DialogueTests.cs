/*
 * Walks each villager who only talks through its conversation, reading its counter, label and talk
 * box by reflection from fields named after the villager. The first theory drives the talk with J
 * presses through Press, which runs the villager's Update and LateUpdate for one frame per press
 * while the player stands in its trigger. It then forces chosen counter values to reach later
 * lines, and replays the start through the tap method named in the row. The second theory sends
 * two trigger stay messages within one frame, so the counter must move only once per key press.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The villagers who only talk, each by J and by the talk button.</summary>
public class DialogueTests : SceneTest
{
    /// <summary>
    /// Each row gives the component type, the field prefix (prefix + Number, prefix + TalkLabel,
    /// prefix + Talk), the tap method's name, the line after two presses, a counter value to jump
    /// to and the line that value shows; TrainTalking and TrainTalking2 share the prefix train.
    /// </summary>
    [Theory]
    [InlineData(typeof(AngleTalking), "angle", "UIAngleTalk", "我本来想在这里弄点障碍的。", 30, "有没有一种升天的感觉。")]
    [InlineData(typeof(ChefTalking), "chef", "UIChefTalk", "公主得了重病，举国上下都很担心啊。", 20, "大灾难啊，快去救公主吧！")]
    [InlineData(typeof(LeprachaunTalking), "leprachaun", "UILeprachaunTalk", "你问我们为什么没有房子？啊，不，别提那个词。。", 20, "熬过今天，以后就是吹嘘的资本啊！")]
    [InlineData(typeof(MaidTalking), "maid", "UIMaidTalk", "公主得了重病，我很担心她，特地来帮她寻找药材。", 20, "好可怕啊，快去救公主啊。")]
    [InlineData(typeof(OrdinaryTalking2), "ordinary", "UIOrdinaryTalk", "如今瘟疫四起，民不聊生，都怪开发者，设置的什么故事背景！", 20, "这效果还不错，开发者不错哟！")]
    [InlineData(typeof(TrainTalking), "train", "UITrainTalk", "我也是在这里找材料的，但是我比较懒不想动", 20, "这简直是灾难。")]
    [InlineData(typeof(TrainTalking2), "train", "UITrainTalk", "以前在我们那看病很方便，有一种叫千度搜索的东西。", 20, "这里是一处养老送终的好地方。")]
    [InlineData(typeof(SoldierTalking), "soldier", "UISoliderTalk", "国王塔暂不开放，闲人免进。", 10, "欢迎光临国王塔。")]
    public void TalksByKeyAndByButton(System.Type type, string name, string tap, string firstLine, int state, string stateLine)
    {
        Component villager = Make(type, name);
        // A prefix that matches no field makes GetField return null, so the row fails with a null
        // reference before any assertion.
        FieldInfo number = type.GetField(name + "Number");
        var label = (UILabel)type.GetField(name + "TalkLabel").GetValue(villager);
        var box = (GameObject)type.GetField(name + "Talk").GetValue(villager);
        // The box starts hidden so the first assertion proves that the second press turned it on.
        box.SetActive(false);
        Enter(villager);

        Press(villager, KeyCode.J, 2);
        Assert.Equal((firstLine, 2, true), (label.text, (int)number.GetValue(villager), box.activeSelf));

        // Jumping to the row's state, one press shows that state's line and adds one: the soldier
        // row goes from 10 to 11.
        number.SetValue(villager, state);
        Press(villager);
        Assert.Equal((stateLine, state + 1), (label.text, (int)number.GetValue(villager)));

        // A state with no line of its own closes the box and steps back.
        number.SetValue(villager, 25);
        Press(villager);
        Assert.Equal((24, false), ((int)number.GetValue(villager), box.activeSelf));

        // With the counter back at 0 and the label cleared, one call of the tap method must reach
        // the line and the counter of 2 that took two J presses.
        number.SetValue(villager, 0);
        label.text = null;
        type.GetMethod(tap).Invoke(villager, null);
        Assert.Equal((firstLine, 2), (label.text, (int)number.GetValue(villager)));
    }

    /// <summary>One J press is one step, however many physics steps (trigger stay messages) its frame runs.</summary>
    [Theory]
    [InlineData(typeof(CrazyTalking), "crazyNumber")]
    [InlineData(typeof(CrazyTalking2), "crazyNumber")]
    [InlineData(typeof(PriestTalking2), "priestNumber")]
    [InlineData(typeof(WizardTalking), "wizardNumber")]
    [InlineData(typeof(LeprachaunTalking2), "leprachaunNumber")]
    [InlineData(typeof(MimeTalking), "mimeNumber")]
    [InlineData(typeof(RedHoodTalking), "redHoodNumber")]
    [InlineData(typeof(RedHoodTalking2), "redHoodNumber")]
    [InlineData(typeof(ShrineTalking), "shrineNumber")]
    [InlineData(typeof(ShrineTalking2), "shrineNumber")]
    public void OnePressIsOneStepWhateverThePhysicsSteps(System.Type type, string number)
    {
        // The object is named after its type; only the counter field's name comes from the row.
        Component villager = Make(type, type.Name);
        Enter(villager);
        // J stays in keysDown through both stay messages and the frame, and is never cleared, so a
        // counter of 1 shows the press was counted once.
        Input.keysDown.Add(KeyCode.J);
        villager.gameObject.SendMessage("OnTriggerStay", player.GetComponent<CharacterController>());
        villager.gameObject.SendMessage("OnTriggerStay", player.GetComponent<CharacterController>());
        Frame(villager);
        Assert.Equal(1, (int)type.GetField(number).GetValue(villager));
    }
}
