using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 9: the splash, the menus, the loading screen, music and endings.</summary>
public class ScenesTests : SceneTest
{
    [Fact]
    public void SplashLoadsTheMenuAfterThreeSeconds()
    {
        Make<GetStart>();
        Frames(29);
        Assert.Equal(0, Application.loadedLevel);
        Frames(2);
        Assert.Equal(1, Application.loadedLevel);
    }
}
