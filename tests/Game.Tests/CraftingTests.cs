using UnityEngine;
using Xunit;

/// <summary>Crystals once, and crafting higher herbs up to each recipe's cap.</summary>
public class CraftingTests : SceneTest
{
    [Fact]
    public void ZeusGivesCrystalsOnceAndCraftsTwelveOfEachRecipe()
    {
        ZeusTalking zeus = Villager<ZeusTalking>();
        GameNumber game = zeus.count01;
        Press(zeus, KeyCode.J, 8);
        Assert.Equal((10, 8), (game.count01, zeus.zeusNumber));
        Press(zeus, KeyCode.J, 4);
        Assert.Equal((10, 8), (game.count01, zeus.zeusNumber));

        zeus.zeusNumber = 12;
        zeus.zuesDeal.SetActive(false);
        Press(zeus, KeyCode.J, 2);
        Assert.True(zeus.zuesDeal.activeSelf);
        zeus.ZeusDeal1();
        Assert.Equal("材料不足。", zeus.zeusTalkLabel.text);
        (game.countA, game.countB, game.countC, game.countD, game.countF) = (4, 3, 4, 4, 3);
        zeus.dealCount1 = 10;
        zeus.ZeusDeal1();
        Assert.Equal((0, 0, 2, 1, 11), (game.countA, game.countB, game.countD, game.countG, zeus.dealCount1));
        Assert.True(zeus.dealButton1.activeSelf);
        zeus.ZeusDeal2();
        Assert.Equal((0, 0, 0, 1), (game.countC, game.countD, game.countF, game.countH));
        (game.countA, game.countB, game.countD) = (4, 3, 2);
        zeus.ZeusDeal1();
        Assert.Equal((12, false, true), (zeus.dealCount1, zeus.dealButton1.activeSelf, zeus.dealNoButton1.activeSelf));
        Assert.Equal("这么多当归已经足够了。", zeus.zeusTalkLabel.text);

        zeus.zeusNumber = 7;
        zeus.UIZeusTalk();
        Assert.Equal(20, game.count01);
    }

    [Fact]
    public void HatterRevealsTheSamuraiAndCraftsTwoOfEachRecipe()
    {
        CrazyTalking2 hatter = Villager<CrazyTalking2>();
        GameNumber game = hatter.gameNumber;
        hatter.samurai.SetActive(false);
        Press(hatter, KeyCode.J, 3);
        Assert.Equal(1, hatter.crazyNumber);
        (game.countG, game.countH, game.countI) = (1, 1, 1);
        Press(hatter, KeyCode.J, 6);
        Assert.Equal((true, true, 7), (hatter.samurai.activeSelf, hatter.crazyDeal.activeSelf, hatter.crazyNumber));

        (game.countG, game.countH, game.countI) = (6, 6, 5);
        hatter.CrazyDeal1();
        hatter.CrazyDeal2();
        hatter.CrazyDeal3();
        Assert.Equal((0, 0, 0, 1, 1, 1), (game.countG, game.countH, game.countI, game.countJ, game.countK, game.countL));
        hatter.CrazyDeal1();
        Assert.Equal(("材料不足。", 1), (hatter.crazyTalkLabel.text, hatter.dealCount1));
        (game.countG, game.countH) = (3, 2);
        hatter.CrazyDeal1();
        Assert.Equal((2, false, true), (game.countJ, hatter.dealButton1.activeSelf, hatter.dealNoButton1.activeSelf));

        (hatter.crazyNumber, game.countG, game.countH, game.countI) = (0, 1, 1, 1);
        hatter.samurai.SetActive(false);
        Times(5, hatter.UICrazyTalk);
        Assert.True(hatter.samurai.activeSelf);
    }

    [Fact]
    public void LeprachaunRefinesGastrodiaTenTimesThenStops()
    {
        LeprachaunTalking2 refiner = Villager<LeprachaunTalking2>();
        GameNumber game = refiner.gameNumber;
        refiner.leprachaunDeal.SetActive(false);
        Press(refiner, KeyCode.J, 4);
        Assert.True(refiner.leprachaunDeal.activeSelf);
        refiner.LeprachaunDeal();
        Assert.Equal(("材料不够。", 0), (refiner.leprachaunTalkLabel.text, refiner.countNumber));
        (game.countB, game.countE, game.countF) = (30, 40, 20);
        Times(10, refiner.LeprachaunDeal);
        Assert.Equal((0, 0, 0, 10), (game.countB, game.countE, game.countF, game.countI));
        Assert.Equal((6, false, true), (refiner.leprachaunNumber, refiner.leprachaunDealButton.activeSelf, refiner.leprachaundNoDealButton.activeSelf));
        Press(refiner);
        Assert.False(refiner.leprachaunDeal.activeSelf);

        refiner.leprachaunNumber = 3;
        Press(refiner);
        Assert.Equal(6, refiner.leprachaunNumber);
        refiner.leprachaunNumber = 0;
        Times(3, refiner.UILeprachaunTalk);
        Assert.True(refiner.leprachaunDeal.activeSelf);
    }
}
