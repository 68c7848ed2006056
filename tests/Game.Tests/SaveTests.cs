/*
 * Checks that GameSave writes the village to PlayerPrefs and restores it on reload only when
 * startCount is 1. It also checks that FinalSave keeps the medals without a startCount, and that
 * the post-game scene's NewSave reads and writes its own values. Village builds the scene with two
 * herbs under GameSave's a1 and runs one frame. Reload keeps the same player across a level load,
 * moves it back to the origin and builds the village again, so every restored value shows up
 * against a fresh default.
 */
using UnityEngine;
using Xunit;

/// <summary>Saving and loading the village, and the post-game scene.</summary>
public class SaveTests : SceneTest
{
    [Fact]
    public void SaveThenLoadRestoresTheVillage()
    {
        GameSave save = Village(out GameCountA[] herbs);
        // Setting up the village fixes the frame rate at 60.
        Assert.Equal(60, Application.targetFrameRate);
        // Entering the second herb's trigger collects it, so after reload countA is 1 and only
        // that herb is hidden.
        Enter(herbs[1]);
        save.gameNumber.countC = 4;
        save.surgeon.surgeonNumber = 11;
        save.soldier.SetActive(false);
        player.transform.position = new Vector3(5, 6, 7);
        // Saving writes startCount 1, the value that allows the next load to restore.
        save.UIGameSave();
        Assert.Equal(1, PlayerPrefs.GetInt("startCount"));

        save = Reload(out herbs);
        Assert.Equal((4, 11, 1), (save.gameNumber.countC, save.surgeon.surgeonNumber, save.gameNumber.countA));
        Assert.Equal((5f, 6f, 7f), (player.transform.position.x, player.transform.position.y, player.transform.position.z));
        Assert.Equal((true, false, false), (herbs[0].gameObject.activeSelf, herbs[1].gameObject.activeSelf, save.soldier.activeSelf));

        // A second save numbers the children from 1 again.
        save.UIGameSave();
        // After the second round trip the first herb is still shown and the second still hidden.
        save = Reload(out herbs);
        Assert.Equal((true, false), (herbs[0].gameObject.activeSelf, herbs[1].gameObject.activeSelf));
    }

    [Fact]
    public void OnlyAStartCountOfOneRestores()
    {
        GameSave save = Village(out _);
        save.gameNumber.countC = 4;
        save.UIGameSave();
        // Setting startCount to 2 after saving makes the reload skip the restore, so countC is
        // back at 0.
        PlayerPrefs.SetInt("startCount", 2);
        Assert.Equal(0, Reload(out _).gameNumber.countC);

        PlayerPrefs.DeleteAll();
        save = Village(out _);
        save.achievement.min = 7;
        save.achrievementCountC = 1;
        // FinalSave writes the minutes and medal counter but no startCount, so the reload restores
        // no medal count.
        save.FinalSave();
        Assert.Equal((7, 1, false), (PlayerPrefs.GetInt("achrievementMin"), PlayerPrefs.GetInt("achrievementCountC"), PlayerPrefs.HasKey("startCount")));
        Assert.Equal(0, Reload(out _).achrievementCountC);
    }

    [Fact]
    public void PostGameSceneKeepsItsOwnSaveAndMedals()
    {
        // The music source starts off; the first frame must turn it on and play it.
        GameObject music = new GameObject("music") { tag = "BgMusic" };
        AudioSource tune = music.AddComponent<AudioSource>();
        tune.enabled = false;
        Dressed();
        NewSave save = Make<NewSave>();
        // Medal A and 3 minutes are read back into the scene, with the minutes shown on timeM.
        PlayerPrefs.SetInt("achrievementCountA", 1);
        PlayerPrefs.SetInt("achrievementMin", 3);
        Frames(1);
        Assert.Equal((51f, 294.4f, 1, 3), (player.transform.position.x, player.transform.position.z, save.achrievementCountA, save.min));
        Assert.Equal((true, true), (tune.enabled, tune.isPlaying));
        Assert.Equal("3分", save.timeM.text);

        save.achieveLoad2();
        Assert.Equal((true, false, false, true), (save.achrievementA1.activeSelf, save.achrievementB1.activeSelf, save.achrievementA2.activeSelf, save.achrievementB2.activeSelf));
        save.As2();
        Assert.Equal((true, true), (save.show.activeSelf, save.as2.activeSelf));
        Assert.StartsWith("这块勋章是奖励给乐于探索的玩家", save.al.text);
        save.CloseAs2();
        Assert.Equal((false, false), (save.show.activeSelf, save.as2.activeSelf));

        // NewSaveMain writes startCount 2 and the player's position; running Start again puts the
        // player back at (1, 2, 3).
        player.transform.position = new Vector3(1, 2, 3);
        save.NewSaveMain();
        Assert.Equal(2, PlayerPrefs.GetInt("startCount"));
        player.transform.position = Vector3.zero;
        save.Start();
        Assert.Equal((1f, 2f, 3f), (player.transform.position.x, player.transform.position.y, player.transform.position.z));
    }

    /// <summary>The village scene: its GameSave, a dressed player and two herbs in the group a1.</summary>
    private GameSave Village(out GameCountA[] herbs)
    {
        // The player outlives Reload, so it is dressed only once.
        if (player.GetComponent<PlayerDress>() == null)
        {
            Dressed();
        }
        // The herbs are put under a1 before the frame that runs the village's scripts.
        GameSave save = Make<GameSave>();
        herbs = new[] { Make<GameCountA>("herb1"), Make<GameCountA>("herb2") };
        foreach (GameCountA herb in herbs)
        {
            herb.transform.SetParent(save.a1);
        }
        Frames(1);
        return save;
    }

    /// <summary>The village loaded anew, with the same player put back at the origin.</summary>
    private GameSave Reload(out GameCountA[] herbs)
    {
        // The load would otherwise remove the player, as the music test shows.
        Object.DontDestroyOnLoad(player);
        Application.LoadLevel(4);
        player.transform.position = Vector3.zero;
        return Village(out herbs);
    }
}
