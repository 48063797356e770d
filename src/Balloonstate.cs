/*
 * Drives the popup panels that drop in and lift out as the shared balloonstate changes, and shows
 * a full-screen interstitial ad. Each instance compares its own object name with the current and
 * previous state every frame. Entering its state starts a downward slide from y 8 to 0, and
 * leaving it starts an upward slide back to 8. initmove sets the start point and speed, then
 * restarts the move coroutine, which steps y once per frame. load must run before view, because
 * view polls the static ad that load creates.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class Balloonstate : MonoBehaviour {
    /// <summary>
    /// Object name, read once in Start; it picks which balloonstate value this panel answers to.
    /// </summary>
    private string obname;
    private int oldstate;
    private int state;
    private float x;
    private float y;
    private float speed;
    private bool upmovebool;
    /// <summary>
    /// Shared by every instance; each call to load replaces it.
    /// </summary>
    private static InterstitialAd _Interstitial;
 
	void Start () {
        obname = transform.name;
        state = -1;
        oldstate = -1;
    }
    public IEnumerator interstitialloaded()
    {
        while (true)
        {
            // Checks once per frame, shows the ad on the first frame it reports loaded, then
            // stops.
            yield return null;
            if (_Interstitial.IsLoaded())
            {
                _Interstitial.Show();
                yield break;
            }
        }
    }
    public void view()
    {
        StartCoroutine("interstitialloaded");
    }
    public void load()
    {
        _Interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        _Interstitial.LoadAd(new AdRequest.Builder().Build());

    }
	// Update is called once per frame
	void Update () {
        state = GlobalMember.Global.balloonstate;
        // Acts only on frames where the state changed, so each change starts at most one slide.
        if (state != oldstate)
        {
            switch (obname)
            {
                case "0_option":
                    if(state == 0)
                    {
                        upmovebool = false;
                        initmove();
                    }else if(oldstate == 0)
                    {
                        upmovebool = true;
                        initmove();
                    }
                    break;
                case "1_result":
                    if(state == 1)
                    {
                        upmovebool = false;
                        initmove();
                    }else if(oldstate == 1)
                    {
                        upmovebool = true;
                        initmove();
                    }
                    break;
                case "2_exit":
                    if(state == 2)
                    {
                        upmovebool = false;
                        initmove();
                    }else if(oldstate == 2)
                    {
                        upmovebool = true;
                        initmove();
                    }
                    break;
                case "3_share":
                    if(state == 3)
                    {
                        upmovebool = false;
                        initmove();
                    }else if(oldstate == 3)
                    {
                        upmovebool = true;
                        initmove();
                    }
                    break;

            }
        }
        oldstate = state;
	}
    void initmove()
    {
        if (!upmovebool)
        {
            // A downward slide always restarts from the top, while an upward one starts from
            // wherever y is, such as partway through a drop.
            y = 8f;
            speed = -0.5f;
        }
        else
        {
            speed = 0.6f;
        }
        transform.localPosition = new Vector3(0, y, -1);
        // Stopping first keeps a single move coroutine running; two would both add speed to y each
        // frame.
        StopCoroutine("move");
        StartCoroutine("move");
    }
    public IEnumerator move()
    {
        // The first step happens on the next frame, after the start position has been drawn.
        yield return null;
        while (true)
        {
            y = y + speed;
            if (!upmovebool)
            {
                // Eases in: once y is below 2, the speed shrinks by a fifth each frame. For
                // example, -0.5 becomes -0.4. The move ends when y passes 0.
                if (y < 2f)
                {
                    speed = speed * 0.8f;
                }
                if(y < 0f)
                {
                    y = 0f;
                    transform.localPosition = new Vector3(0, y, -1);
                    yield break;
                }
            }
            else
            {
                // Above 5 the speed shrinks by 15% each frame. The move ends and is clamped
                // when y passes 8.
                if (y > 5f)
                {
                    speed = speed * 0.85f;
                }
                if (y > 8f)
                {
                    y = 8f;
                    transform.localPosition = new Vector3(0, y, -1);
                    yield break;
                }
            }
            transform.localPosition = new Vector3(0, y, -1);
            yield return null;
        }
    }
}
