/*
 * Pulses the object's uniform scale between half and one and a half times its starting size.
 * Growing multiplies the size by 1.01 plus speed each frame, and shrinking by 0.99 minus speed.
 * speed changes by acc times 0.0001 per frame: it rises until the size passes 1.25 times the start
 * (or drops below 0.75 times while shrinking), then falls. At 1.5 or 0.5 times, direction flips
 * and speed resets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scale : MonoBehaviour
{
    private float scalesize;
    private float oldscalesize;
    public float speed;
    private float oldspeed;
    public float acc;
    private bool bigbool;
    // Start is called before the first frame update
    void Start()
    {
        oldscalesize = transform.localScale.x;
        scalesize = oldscalesize;
        bigbool = true;
        // The inspector speed is scaled once; for example, 1 becomes 0.01, so growth starts at a
        // factor of 1.02 per frame.
        oldspeed = speed * 0.01f;
        speed = oldspeed;
        StartCoroutine("sca");
    }

    public IEnumerator sca()
    {
        while (true)
        {
            if (bigbool)
            {
                if (scalesize > oldscalesize * 1.25f)
                {
                    speed -= acc*0.0001f;
                }
                else
                {
                    speed += acc*0.0001f;
                }
                scalesize *= 1.01f + speed;
                // Crossing 1.5 times the start size switches to shrinking and restores the initial
                // speed.
                if (scalesize > oldscalesize * 1.5f)
                {
                    bigbool = false;
                    speed = oldspeed;
                }
            }
            else
            {
                if (scalesize < oldscalesize * 0.75f)
                {
                    speed -= acc*0.0001f;
                }
                else
                {
                    speed += acc*0.0001f;
                }
                scalesize *= 0.99f - speed;
                if (scalesize < oldscalesize * 0.5f)
                {
                    bigbool = true;
                    speed = oldspeed;
                }
            }

            // The two-argument Vector3 sets the Z scale to 0.
            transform.localScale = new Vector3(scalesize, scalesize);

            yield return null;
        }
    }
}
