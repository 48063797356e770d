/*
 * Slides the three full screens, the objects named 0_main, 1_stage and 2_ingame, sideways whenever
 * the shared gamestate changes. Each frame Update compares the current and previous state. The
 * screen being entered slides in, the screen being left slides out, and any other screen is parked
 * off view at y 15. initmove turns movenum into a start x and speed, then restarts the move
 * coroutine, which steps x once per frame until it reaches its end point.
 */
using UnityEngine;
using System.Collections;

public class Gamestate : MonoBehaviour {
    private string obname;
    private int oldstate;
    private int state;
    private float x;
    private float y;
    /// <summary>
    /// Public, but initmove overwrites it before every slide.
    /// </summary>
    public float speed;
    private int movenum;

	// Use this for initialization
	void Start () {
        obname = transform.name;
        // Starting both at -1 makes the first Update see a change, so every screen is placed on
        // the first frame.
        state = -1;
        oldstate = -1;
	}
	
	// Update is called once per frame
	void Update () {
        state = GlobalMember.Global.gamestate;
        if (state != oldstate)
        {
            switch (obname)
            {
                case "0_main":
                    if(state == 0)
                    {
                        movenum = 1;
                        initmove();
                    }else if(oldstate == 0)
                    {
                        movenum = 3;
                        initmove();
                    }else
                    {
                        transform.localPosition = new Vector3(0, 15, -0.01f);
                    }
                    break;
                case "1_stage":
                    if(state == 1)
                    {
                        movenum = 2;
                        initmove();
                    }else if(oldstate == 1)
                    {
                        // Going back to screen 0 slides this screen out to the right; going on to
                        // screen 2 slides it out to the left.
                        if(state == 0)
                        {
                            movenum = 4;
                        }else if(state == 2)
                        {
                            movenum = 3;
                        }
                        initmove();
                    }else
                    {
                        transform.localPosition = new Vector3(0, 15, -0.01f);
                    }
                    break;
                case "2_ingame":
                    if(state == 2)
                    {
                        movenum = 2;
                        initmove();
                    }else if(oldstate == 2)
                    {
                        if (state == 1)
                        {
                            movenum = 3;
                        }
                        else if (state == 0)
                        {
                            movenum = 4;
                        }
                        initmove();
                    }else
                    {
                        transform.localPosition = new Vector3(0, 15, -0.01f);
                    }
                    break;


            }
        }
        oldstate = state;
	}
    void initmove()
    {
        // Cases 1 and 2 enter from the left or the right and stop at 0; cases 3 and 4 leave from 0
        // toward the left or the right.
        switch(movenum)
        {
            case 1:
                x = -15f;
                speed = 0.7f;
                break;
            case 2:
                x = 15f;
                speed = -0.7f;
                break;
            case 3:
                x = 0f;
                speed = -0.7f;
                break;
            case 4:
                x = 0f;
                speed = 0.7f;
                break;
        }
        transform.localPosition = new Vector3(x, 0, -0.01f);
        StopCoroutine("move");
        StartCoroutine("move");
    }
    public IEnumerator move()
    {
        yield return null;
        while (true)
        {
            x = x + speed;
            if(movenum == 1)
            {
                // Worked case: starting at -15 with speed 0.7, x first passes -4 after 16 frames
                // (-3.8). From then on, speed shrinks by 15% a frame until x passes 0 and is
                // clamped there.
                if (x > -4f)
                {
                     speed = speed * 0.85f;
                }
                if (x > 0)
                {
                    x = 0;
                    transform.localPosition = new Vector3(x, 0, -0.01f);
                    yield break;
                }
            }else if(movenum == 2)
            {
                if (x < 4f)
                {
                    speed = speed * 0.85f;
                }
                if (x < 0)
                {
                    x = 0;
                    transform.localPosition = new Vector3(x, 0, -0.01f);
                    yield break;
                }
            }else if(movenum == 3)
            {
                // Leaving to the left eases over its last 4 units and clamps at -15.
                if (x < -11f)
                {
                    speed = speed * 0.85f;
                }
                if (x < -15)
                {
                    x = -15;
                    transform.localPosition = new Vector3(x, 0, -0.01f);
                    yield break;
                }

            }else if(movenum == 4)
            {
                // Leaving to the right has no easing and runs at a constant 0.7 until x passes 20.
                if (x > 20)
                {
                    x = 20;
                    transform.localPosition = new Vector3(x, 0, -0.01f);
                    yield break;
                }

            }
            transform.localPosition = new Vector3(x, 0, -0.01f);
            yield return null;
        }
    }
}
