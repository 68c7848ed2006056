/*
 * Virtual joystick. While it is pressed, the knob follows the last touch measured from (x, y) and
 * is capped at radius 180. The static h and v hold that offset divided by 150 and are reset to
 * zero on release.
 */
using UnityEngine;

public class JoyStick : MonoBehaviour
{
	public static float h = 0;
	private bool isPress;
	public Transform button;
	public float x = 215f;
	public float y = 215f;
	public static float v;

	void OnPress(bool isPress)
	{
		this.isPress = isPress;
		if (!isPress)
		{
			button.localPosition = Vector3.zero;
			h = 0f;
			v = 0f;
		}
	}

	void Update()
	{
		if (isPress)
		{
			Vector2 n = UICamera.lastTouchPosition;
			// Touches to the right of width/1.66 are ignored, which leaves the knob, h and v
			// unchanged.
			if(UICamera.lastTouchPosition.x > Screen.width/1.66)
			{
				return;
			}
			n -= new Vector2(x, y);
			float len = Vector2.Distance(Vector2.zero, n);
			if (len> 180)
			{
				n= n.normalized * 180f;
				button.localPosition = n;
			}
			else
			{
				button.localPosition = n;
			}
			//假设垂直距离偏移量为150
			h = n.x/150f;
			v = n.y/150f;
		}
	}
}
