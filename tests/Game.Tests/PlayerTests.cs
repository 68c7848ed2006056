/*
 * Checks the joystick, the player's movement, the cameras and the map's zoom and pinch, using the
 * scene frames of SceneTest at 0.1 s each unless stated otherwise. Inputs are set before each
 * frame through the static Input collections (axes, keysDown, keysHeld, touches) and read back
 * from transforms and static fields such as JoyStick.h and JoyStick.v. The map test steps through
 * three M presses whose order matters: zoom out, big map, close. The BigMap2 tests drive the wheel
 * and two-finger pinch.
 */
using UnityEngine;
using Xunit;

/// <summary>The joystick and movement, the cameras, the map.</summary>
public class PlayerTests : SceneTest
{
    [Fact]
    public void JoystickMovesThePlayerWithinItsRangeAndRecentresOnRelease()
    {
        JoyStick stick = Make<JoyStick>();
        // The touch is 190 to the right of the stick's centre; the knob stops at 180 and h reads
        // 1.2, and the next 0.1 s frame moves the player to x 1.8.
        UICamera.lastTouchPosition = new Vector2(stick.x + 190, stick.y);
        stick.gameObject.SendMessage("OnPress", true);
        Frames(1);
        Assert.Equal((180f, 1.2f, 0f), (stick.button.localPosition.x, JoyStick.h, JoyStick.v));
        Frames(1);
        Assert.Equal(1.8f, player.transform.position.x, 3);

        // With the stick still pressed, a touch far away leaves h and v as they were, and
        // PlayerMove is off so x stays 1.8.
        UICamera.lastTouchPosition = new Vector2(900, stick.y + 150);
        player.GetComponent<PlayerMove>().enabled = false;
        Frames(1);
        Assert.Equal((1.2f, 0f), (JoyStick.h, JoyStick.v));
        Assert.Equal(1.8f, player.transform.position.x, 3);

        // Release puts the knob back at the centre and zeroes both axes.
        stick.gameObject.SendMessage("OnPress", false);
        Assert.Equal((0f, 0f, 0f), (stick.button.localPosition.x, JoyStick.h, JoyStick.v));
    }

    [Fact]
    public void CameraEasesTowardThePlayerAndLooksAtHim()
    {
        FollowPlayer follow = Make<FollowPlayer>();
        // From z -20 one frame brings the camera to (0, 1.2, -17.2) and turns it about x.
        follow.transform.position = new Vector3(0, 0, -20);
        Frames(1);
        Assert.Equal((0f, 1.2f, -17.2f), Rounded(follow.transform.position));
        Assert.True(follow.transform.rotation.x > 0);
    }

    [Fact]
    public void MouseLookTurnsAndClampsThePitch()
    {
        FirstCamera look = Make<FirstCamera>();
        // Two frames give a yaw of 20 from Mouse X 1, while Mouse Y 10 is clamped to a pitch of
        // -60.
        Input.axes["Mouse X"] = 1;
        Input.axes["Mouse Y"] = 10;
        Frames(2);
        Assert.Equal((-60f, 20f), (look.transform.localEulerAngles.x, look.transform.localEulerAngles.y));
    }

    [Fact]
    public void ViewportCameraFitsBetweenTheTwoCorners()
    {
        Screen.width = Screen.height = 1000;
        // A MainCamera-tagged camera exists before the viewport; the corners at ±2.5 must map to
        // the middle half of a 1000 by 1000 screen.
        new GameObject("main") { tag = "MainCamera" }.AddComponent<Camera>();
        GameObject view = new GameObject("viewport");
        Camera camera = view.AddComponent<Camera>();
        UIViewport viewport = view.AddComponent<UIViewport>();
        viewport.topLeft = new GameObject("topLeft").transform;
        viewport.topLeft.position = new Vector3(-2.5f, 2.5f, 0);
        viewport.bottomRight = new GameObject("bottomRight").transform;
        viewport.bottomRight.position = new Vector3(2.5f, -2.5f, 0);
        Frames(1);
        Assert.True(camera.rect == new Rect(0.25f, 0.25f, 0.5f, 0.5f));
        Assert.Equal(0.5f, camera.orthographicSize);
    }

    [Fact]
    public void TestMoverSlidesLeftWhileLIsHeld()
    {
        MoveTest mover = Make<MoveTest>();
        // L held for two 0.1 s frames, then released for one, ends at x -3, so the mover moves
        // only while L is held.
        Input.keysHeld.Add(KeyCode.L);
        Frames(2);
        Input.keysHeld.Clear();
        Frames(1);
        Assert.Equal(-3f, mover.transform.position.x, 3);
    }

    [Fact]
    public void MapZoomsOutThenShowsTheBigMapThenCloses()
    {
        // The camera object carries FollowPlayer and the touch panner, which starts off so that
        // the map's first M must turn it on.
        GameObject camera = new GameObject("cameraCamera");
        camera.AddComponent<FollowPlayer>();
        AndroidTouh touch = camera.AddComponent<AndroidTouh>();
        touch.enabled = false;
        UISetting setting = Make<UISetting>();
        player.transform.position = new Vector3(62, 0, 297);
        PlayerMove move = player.GetComponent<PlayerMove>();

        // The first M stops the player, turns on touch panning and sets the map camera's a to 100;
        // 25 frames later that camera is off.
        Input.keysDown.Add(KeyCode.M);
        Frames(1);
        Assert.Equal((false, true, 100f), (move.enabled, touch.enabled, setting.camera.a));
        Frames(25);
        Assert.False(setting.camera.enabled);
        Vector3 zoomed = camera.transform.position;
        // A drag of (10, 20) shifts the camera by (-1, -2) in x and z: a tenth of the drag, with
        // the sign reversed.
        Input.touches.Add(new Touch { deltaPosition = new Vector2(10, 20), phase = TouchPhase.Moved });
        Frames(1);
        Input.touches.Clear();
        Assert.Equal((zoomed.x - 1, zoomed.z - 2), (camera.transform.position.x, camera.transform.position.z));

        // The second M shows the big map with the bag button hidden and the map camera back on,
        // and stops panning; the marker lands at (-123.2, 37) for the player at (62, 297).
        Input.keysDown.Add(KeyCode.M);
        Frames(1);
        Assert.Equal((true, false, true, false), (setting.bigMap.activeSelf, setting.bagButton.activeSelf, setting.camera.enabled, touch.enabled));
        Assert.Equal((-123.2f, 37f, 0f), Rounded(setting.bigMapSelf.transform.localPosition));

        // The third M gives the player back movement and closes the big map.
        Input.keysDown.Add(KeyCode.M);
        Frames(1);
        Assert.Equal((true, false, true), (move.enabled, setting.bigMap.activeSelf, setting.bagButton.activeSelf));
    }

    [Fact]
    public void WheelZoomStaysBetweenOneAndThreeAndAHalf()
    {
        BigMap2 map = Make<BigMap2>();
        // After three frames of wheel 1, scale sits at its 3.5 cap while the map shows 3; one more
        // frame brings the map to 3.5.
        Input.axes["Mouse ScrollWheel"] = 1;
        Frames(3);
        Assert.Equal((3f, 3.5f), (map.bigMap.transform.localScale.x, map.scale));
        Input.axes["Mouse ScrollWheel"] = 0;
        Frames(1);
        Assert.Equal(3.5f, map.bigMap.transform.localScale.x);
        // A wheel of -5 is clamped at the lower bound of 1.
        Input.axes["Mouse ScrollWheel"] = -5;
        Frames(1);
        Input.axes["Mouse ScrollWheel"] = 0;
        Frames(1);
        Assert.Equal(1f, map.bigMap.transform.localScale.x);
        // While the big map is hidden, the wheel leaves scale at 1.
        map.bigMap.SetActive(false);
        Input.axes["Mouse ScrollWheel"] = 1;
        Frames(1);
        Assert.Equal(1f, map.scale);
    }

    /// <summary>
    /// Rounds each axis to three places so that float drift does not break tuple equality.
    /// </summary>
    private static (float, float, float) Rounded(Vector3 v) =>
        ((float)System.Math.Round(v.x, 3), (float)System.Math.Round(v.y, 3), (float)System.Math.Round(v.z, 3));

    [Fact]
    public void PinchScalesByEachFramesChangeAndNotWhileHeld()
    {
        BigMap2 pinch = Make<BigMap2>();
        pinch.bigMap.SetActive(false);
        // The fingers go from 100 apart to 200 apart, giving a scale of 2; three frames with no
        // new distance keep it at 2; then 150 gives 1.5, which is 2 × 150 / 200.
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
        // The first finger stays at the origin with phase Moved, so the distance is the second
        // finger's x.
        Input.touches.Clear();
        Input.touches.Add(new UnityEngine.Touch { position = new Vector2(0, 0), phase = TouchPhase.Moved });
        Input.touches.Add(new UnityEngine.Touch { position = new Vector2(distance, 0), phase = second });
    }
}
