/*
 * Zooms by two inputs. While bigMap is active, the mouse wheel changes a stored scale kept between
 * 1 and 3.5 and applies it to bigMap. A two-finger pinch, checked whatever bigMap's state, grows
 * or shrinks this object's own transform from the change in finger spacing since the last frame.
 */
using UnityEngine;

public class BigMap2 : MonoBehaviour {

    public GameObject bigMap;
    /// <summary>
    /// Out-of-range values are pulled back to the bound but not applied that frame: 3.4 + 0.2
    /// becomes 3.5 while bigMap stays at 3.4 until the next frame applies 3.5.
    /// </summary>
    public float scale = 1f;
    /// <summary>
    /// The two touches from the previous frame, the base for the pinch distance.
    /// </summary>
    Touch oldTouch1;
    Touch oldTouch2;

	void Update () {

		if (bigMap.active)
        {
            scale += Input.GetAxis("Mouse ScrollWheel");
            if (scale >= 1 && scale <= 3.5)
            {
                bigMap.transform.localScale = new Vector3(scale, scale, scale);
            }
            else if (scale<1)
            {
                scale = 1;
            }
            else if (scale>3.5)
            {
                scale = 3.5f;
            }
        }

        if (Input.touchCount == 2)
        {
            Touch newTouch1 = Input.GetTouch(0);
            Touch newTouch2 = Input.GetTouch(1);

            //第2点刚开始接触屏幕, 只记录，不作处理
            if (newTouch2.phase == TouchPhase.Began)
            {
                oldTouch2 = newTouch2;
                oldTouch1 = newTouch1;
                return;
            }

            //计算老的两点距离和新的两点间距离，变大要放大模型，变小要缩放模型
            float oldDistance = Vector2.Distance(oldTouch1.position, oldTouch2.position);
            float newDistance = Vector2.Distance(newTouch1.position, newTouch2.position);


            //两个距离之差，为正表示放大手势， 为负表示缩小手势
            float offset = newDistance - oldDistance;


            //放大因子， 一个像素按 0.01倍来算(100可调整)
            float scaleFactor = offset / 100f;
            Vector3 localScale = transform.localScale;
            // Adds to each axis rather than multiplying: a 50 px spread adds 0.5, so a scale of 2
            // becomes 2.5.
            Vector3 newScale = new Vector3(localScale.x + scaleFactor,
             localScale.y + scaleFactor, localScale.z + scaleFactor);

            // Refuses any step that would bring an axis to 0.3 or lower; there is no upper limit.
            if (newScale.x > 0.3f && newScale.y > 0.3f && newScale.z > 0.3f)
            {
                transform.localScale = newScale;
            }

            // Each frame compares with the frame before it.
            oldTouch1 = newTouch1;
            oldTouch2 = newTouch2;
        }
    }
}
