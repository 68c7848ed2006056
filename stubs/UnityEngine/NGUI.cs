// Stand-in for the three NGUI classes the game's scripts use, not NGUI's code: plain state only.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UICamera : MonoBehaviour
{
    /// <summary>Host: where the last touch or click was, in screen pixels.</summary>
    public static Vector2 lastTouchPosition;
}
