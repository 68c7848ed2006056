using UnityEngine;
using Xunit;

/// <summary>Jobs 10 to 15: the joystick and movement, the cameras, the map.</summary>
public class PlayerTests : SceneTest
{
    [Fact]
    public void PinchScalesByEachFramesChangeAndNotWhileHeld()
    {
        BigMap2 pinch = Make<BigMap2>();
        pinch.bigMap.SetActive(false);
        Touch(TouchPhase.Began, 100);
        Frames(1);
        Touch(TouchPhase.Moved, 200);
        Frames(1);
        Assert.Equal(2f, pinch.transform.localScale.x, 3);
        Frames(3);
        Assert.Equal(2f, pinch.transform.localScale.x, 3);
        Touch(TouchPhase.Moved, 150);
        Frames(1);
        Assert.Equal(1.5f, pinch.transform.localScale.x, 3);
    }

    /// <summary>Two fingers on the screen, the given distance apart.</summary>
    private static void Touch(TouchPhase second, float distance)
    {
        Input.touches.Clear();
        Input.touches.Add(new UnityEngine.Touch { position = new Vector2(0, 0), phase = TouchPhase.Moved });
        Input.touches.Add(new UnityEngine.Touch { position = new Vector2(distance, 0), phase = second });
    }
}
