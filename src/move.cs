/*
 * Moves an object back and forth along one axis around its starting local position. movestate
 * chooses the pattern: 1 and 2 move vertically starting up or down, and 3 and 4 move horizontally
 * starting right or left. Any other value starts no motion. Each frame it steps by speed times
 * 0.01 and reverses once it is more than dis from the start. It does nothing while Time.timeScale
 * is not exactly 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class move : MonoBehaviour
{
    public int movestate;
    public float speed;
    public float dis;
    private float x, y;
    private float startx;
    private float starty;
    private bool upbool;

    private void Awake()
    {
        // The start position is captured once in Awake; a later OnEnable continues from the
        // current x and y rather than the start.
        x = transform.localPosition.x;
        y = transform.localPosition.y;
        starty = y;
        startx = x;
    }

    /// <summary>
    /// Runs on every activation; deactivation stops the old coroutine, so only one loop runs at a
    /// time.
    /// </summary>
    private void OnEnable()
    {
        switch (movestate)
        {
            case 1:
                upbool = true;
                StartCoroutine("updown");
                break;
            case 2:
                upbool = false;
                StartCoroutine("updown");
                break;
            case 3:
                upbool = true;
                StartCoroutine("rightleft");
                break;
            case 4:
                upbool = false;
                StartCoroutine("rightleft");
                break;
        }
    }

    public IEnumerator updown()
    {
        while (true)
        {
            // The exact comparison means a paused or slowed timescale freezes the motion, while
            // the loop keeps waiting frame by frame.
            if (Time.timeScale == 1)
            {
                if (upbool)
                {
                    y += speed*0.01f;
                    // Example: speed 2 and dis 1 give 0.02 per frame. The object turns after about
                    // 50 frames, then takes about 100 frames to cross to the far side.
                    if (y - starty > dis)
                    {
                        upbool = false;
                    }
                }
                else
                {
                    y -= speed*0.01f;
                    if (starty - y > dis)
                    {
                        upbool = true;
                    }
                }
                // z is forced to -0.1 every frame, whatever the object's original depth.
                transform.localPosition = new Vector3(x, y, -0.1f);
            }
            yield return null;
        }
    }

    public IEnumerator rightleft()
    {
        while (true)
        {
            if (Time.timeScale == 1)
            {
                if (upbool)
                {
                    x += speed*0.01f;
                    if (x - startx > dis)
                    {
                        upbool = false;
                    }
                }
                else
                {
                    x -= speed*0.01f;
                    if (startx - x > dis)
                    {
                        upbool = true;
                    }
                }
                transform.localPosition = new Vector3(x, y, -0.1f);
            }
            yield return null;
        }
    }


}
