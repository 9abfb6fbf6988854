/*
 * Keeps the object inside x −2.7 to 2.8 and y −3.5 to 0.3 each frame, then moves it by touch drag
 * or device tilt, chosen by the "Control" preference (1 or 2; any other value leaves only the
 * clamp). The step goes through Translate in local space, with x and y feeding the X and Z axes,
 * so the clamp catches any overshoot on the next frame.
 */
using UnityEngine;
using System;

[Serializable]
public class touch_move : MonoBehaviour
{
    public float speed = 2;
    public float speedy = 2;
    public float x;
    public float y;
    public float lastPositionX;
    public float lastPositionY;

    public virtual void Start()
    {
        print(y);
    }

    public virtual void Update()
    {
        lastPositionX = transform.position.x;
        lastPositionY = transform.position.y;
        if (transform.position.x > 2.8f)
        {
            Vector3 position = transform.position;
            position.x = 2.8f;
            transform.position = position;
        }
        if (transform.position.x < -2.7f)
        {
            Vector3 position = transform.position;
            position.x = -2.7f;
            transform.position = position;
        }
        // The y clamps are inclusive, so a position at exactly 0.3 or −3.5 is reassigned the same
        // value.
        if (transform.position.y >= 0.3f)
        {
            Vector3 position = transform.position;
            position.y = 0.3f;
            transform.position = position;
        }
        if (transform.position.y <= -3.5f)
        {
            Vector3 position = transform.position;
            position.y = -3.5f;
            transform.position = position;
        }
        if (PlayerPrefs.GetInt("Control", 0) == 1)
        {
            if ((((transform.position.x <= 2.8f) || (transform.position.x >= -2.7f))) && ((((transform.position.y <= 0.3f) || (transform.position.y >= -3.5f))) && (Input.touchCount > 0)))
            {
                if (Input.touches[0].phase == TouchPhase.Moved)
                {
                    // A drag delta of 10 pixels with speed 2 at a 0.02 s frame gives 10 × 2 × 1.8
                    // × 0.02 = 0.72 units.
                    x = Input.touches[0].deltaPosition.x * speed * 1.8f * Time.deltaTime;
                    y = Input.touches[0].deltaPosition.y * speedy * 1.8f * Time.deltaTime;
                }
                else
                {
                    // Began, Stationary and Ended phases zero the step, so movement stops when the
                    // finger rests or lifts.
                    x = 0;
                    y = 0;
                }
            }
            if ((x <= 0.1f) || (x >= -0.1f))
                transform.Translate(new Vector3(x, 0, y));
        }
        else
            if (PlayerPrefs.GetInt("Control", 0) == 2)
            {
                if ((((transform.position.x <= 2.8f) || (transform.position.x >= -2.7f))) && (((transform.position.y <= 0.3f) || (transform.position.y >= -3.5f))))
                {
                    // A tilt of 0.5 g with speed 2 at a 0.02 s frame gives 0.5 × 2 × 0.02 × 3 =
                    // 0.06 units.
                    x = Input.acceleration.x * speed * Time.deltaTime * 3;
                    y = Input.acceleration.y * speedy * Time.deltaTime * 3;
                }
                // A step beyond ±0.5 on x is skipped for the whole frame, Z included.
                if ((x <= 0.5f) && (x >= -0.5f))
                    transform.Translate(new Vector3(x, 0, y));
            }
    }
}
