/*
 * Checks the flow between scenes by the level index Application.loadedLevel reports after each
 * call: the splash, the start menu, the look choice, the loading screen and the endings. Menu
 * actions are called directly, while the timed scenes run frames of 0.1 s unless a test sets
 * another length. PlayerPrefs keys written by one scene, such as startCount and PlayerIndex, are
 * read by the next. Loading and LookChoice prepare the loading screen with everything hidden and
 * the menu with three distinct meshes.
 */
using UnityEngine;
using Xunit;

/// <summary>The splash, the menus, the loading screen, music and endings.</summary>
public class ScenesTests : SceneTest
{
    /// <summary>
    /// Three distinct meshes, so Assert.Same can tell which index is worn.
    /// </summary>
    private static readonly Mesh[] looks = { new Mesh { name = "a" }, new Mesh { name = "b" }, new Mesh { name = "c" } };

    [Fact]
    public void SplashLoadsTheMenuAfterThreeSeconds()
    {
        // 29 frames are 2.9 s and still at level 0; two more pass 3 s and load level 1.
        Make<GetStart>();
        Frames(29);
        Assert.Equal(0, Application.loadedLevel);
        Frames(2);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void NewGameResetsTheStartCountAndOpensTheLookChoice()
    {
        PlayerPrefs.SetInt("startCount", 1);
        // A new game loads level 2 and writes startCount 0, not removing the key.
        Make<GameStart>().OnPlay();
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(PlayerPrefs.HasKey("startCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("startCount"));
    }

    [Fact]
    public void ContinueLoadsOnlyWithASave()
    {
        GameStart menu = Make<GameStart>();
        // With no achrievementSec saved, Continue only plays the menu's click and stays at level
        // 0; once the key exists it plays the shared cue and loads level 3.
        menu.OnLoad();
        Assert.Equal((true, false, 0), (menu.click.isPlaying, sound.isPlaying, Application.loadedLevel));

        PlayerPrefs.SetFloat("achrievementSec", 0);
        menu.OnLoad();
        Assert.Equal((true, 3), (sound.isPlaying, Application.loadedLevel));
    }

    [Fact]
    public void LookChoiceWrapsBothWaysAndSavesTheChosenLook()
    {
        MenuController menu = LookChoice();
        // Back from index 0 wraps to 2, and next from 2 wraps to 0.
        menu.OnPlayerBehand();
        Assert.Equal(2, menu.PlayerIndex);
        Assert.Same(looks[2], menu.headRender.sharedMesh);
        menu.OnPlayerNext();
        Assert.Equal(0, menu.PlayerIndex);
        menu.OnPlayerNext();
        Assert.Equal(new[] { looks[1], looks[1], looks[1], looks[1] },
            new[] { menu.headRender.sharedMesh, menu.leftRender.sharedMesh, menu.rightRender.sharedMesh, menu.bodyRender.sharedMesh });
        // The chosen index 1 is saved and level 3 is loaded.
        menu.OnPlayer();
        Assert.Equal((1, 3), (PlayerPrefs.GetInt("PlayerIndex"), Application.loadedLevel));
    }

    [Fact]
    public void ThePlayerWearsTheChosenLookInTheVillage()
    {
        MenuController menu = LookChoice();
        // Back from 0 chooses 2; in the village PlayerDress reads that index and wears looks[2].
        menu.OnPlayerBehand();
        menu.OnPlayer();
        Application.LoadLevel(4);
        Dress dress = Make<Dress>();
        dress.headMeshArray = dress.leftMeshArray = dress.rightMeshArray = dress.bodyMeshArray = looks;
        PlayerDress worn = Make<PlayerDress>();
        Frames(1);
        Assert.Equal(2, worn.PlayerIndex);
        Assert.Same(looks[2], worn.bodyRender.sharedMesh);
    }

    [Fact]
    public void LoadingScreenFillsTheBarShowsTheLabelsThenStartsTheVillage()
    {
        GameLoading loading = Loading();
        // Fifty frames of 0.1 s fill half the bar and show all four labels; the start button
        // appears only once the bar is full.
        Frames(50);
        Assert.Equal(0.5f, loading.processBar.value, 3);
        Assert.False(loading.startButton.activeSelf);
        Assert.Equal((true, true, true, true), (loading.Label01.activeSelf, loading.Label02.activeSelf, loading.Label03.activeSelf, loading.Label04.activeSelf));
        Frames(50);
        Assert.Equal(1f, loading.processBar.value, 3);
        Assert.True(loading.startButton.activeSelf);
        Assert.Equal(0, Application.loadedLevel);
        loading.StartGame();
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void LoadingLabelsShowOneASecond()
    {
        GameLoading loading = Loading();
        // At 0.5 s a frame, 0.5 s shows only label 1, 1.5 s shows label 2 but not 3, and 3.5 s
        // shows label 4.
        Frames(1, 0.5f);
        Assert.Equal((true, false), (loading.Label01.activeSelf, loading.Label02.activeSelf));
        Frames(2, 0.5f);
        Assert.Equal((true, false), (loading.Label02.activeSelf, loading.Label03.activeSelf));
        Frames(4, 0.5f);
        Assert.True(loading.Label04.activeSelf);
    }

    [Fact]
    public void ReplayAfterAnEndingLoadsTheOtherVillage()
    {
        // Replay writes startCount 2 and loads level 3; with that count the loading screen's
        // StartGame loads level 8 instead of 4.
        Make<FinalScene>().LoadMainAgain();
        Assert.Equal((2, 3), (PlayerPrefs.GetInt("startCount"), Application.loadedLevel));
        GameLoading loading = Loading();
        Frames(100);
        loading.StartGame();
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void MusicOutlivesTheSceneAndCueSoundsPlay()
    {
        GameObject music = new GameObject("music") { tag = "BgMusic" };
        music.AddComponent<BGmusic>();
        Frames(1);
        // After a load the music object remains while the player is gone.
        Application.LoadLevel(3);
        Assert.Same(music, GameObject.FindGameObjectWithTag("BgMusic"));
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        sound.GetComponent<AudioPlay>().AudioPlaying();
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void EachEndingLoadsItsLevel()
    {
        GameNumber game = Make<GameNumber>();
        // The three endings load levels 6, 5 and 7.
        game.BlackSaveSelf();
        Assert.Equal(6, Application.loadedLevel);
        game.BlackSaveGirl();
        Assert.Equal(5, Application.loadedLevel);
        game.BlackSaveAll();
        Assert.Equal(7, Application.loadedLevel);
    }

    private static GameLoading Loading()
    {
        GameLoading loading = Make<GameLoading>();
        // Everything the screen turns on starts hidden, so each assertion shows that a frame
        // turned it on.
        foreach (GameObject shown in new[] { loading.startButton, loading.Label01, loading.Label02, loading.Label03, loading.Label04 })
        {
            shown.SetActive(false);
        }
        return loading;
    }

    private static MenuController LookChoice()
    {
        MenuController menu = new GameObject("menu").AddComponent<MenuController>();
        // The mesh arrays are set before Host.Wire runs.
        menu.headMeshArray = menu.leftMeshArray = menu.rightMeshArray = menu.bodyMeshArray = looks;
        Host.Wire(menu);
        return menu;
    }
}
