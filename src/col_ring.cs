/*
 * Plays a one-shot burst of growing, fading rings each time the object is enabled. Behavior is
 * chosen by the object's name. ring_0, ring_1 and ring_2 start at alpha 1, 0.8 and 0.6, and begin
 * after one frame, 0.1 seconds and 0.2 seconds. ring_0 and ring_1 leave their loop once faded,
 * while ring_2 deactivates the parent, which ends the burst. Update tints the ring from the shared
 * color index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class col_ring : MonoBehaviour
{
    SpriteRenderer spriteRenderer;

    private float a;
    private float z;
    private bool bigbool;
    private int colornum;
    private int oldcolornum;
    public float R, G, B;

    private void Awake()
    {
        // Awake runs before OnEnable, so the renderer is cached before the first activation starts
        // ringmove.
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    }

    private void OnEnable()
    {
        bigbool = true;
        // Minus one differs from every color index, so the first Update after enabling calls
        // colorselect.
        colornum = -1;
        oldcolornum = -1;
        StartCoroutine("ringmove");
    }



    // Start is called before the first frame update
    void Start()
    {
    }

    private void Update()
    {
        colornum = GlobalMember.Global.colornum;
        if (colornum != oldcolornum)
        {
            colorselect();
        }
    }

    void colorselect()
    {
        switch (colornum)
        {
            case 0:
                R = 0.627451f;
                G = 0.49019608f;
                B = 1;
                break;
            case 1:
                R = 0.5686275f;
                G = 0.5686275f;
                B = 1;
                break;
            case 2:
                R = 0.5882353f;
                G = 1;
                B = 1;
                break;
            case 3:
                R = 0.627451f;
                G = 1;
                B = 0.5686275f;
                break;
            case 4:
                R = 1;
                G = 0.9019608f;
                B = 0.60784316f;
                break;
        }

        // Alpha 0 keeps the ring hidden until ringmove writes its own alpha.
        spriteRenderer.color = new Color(R, G, B, 0f);
    }


    public IEnumerator ringmove()
    {
        // Staggered start: ring_0 waits a frame, ring_1 0.1 seconds and ring_2 0.2 seconds, so
        // ring_2 finishes last.
        if (transform.name == "ring_0")
        {
            a = 1f;
            z = 0f;
            yield return null;
        }
        if (transform.name == "ring_1")
        {
            a = 0.8f;
            z = 0f;
            yield return new WaitForSeconds(0.1f);
        }
        if (transform.name == "ring_2")
        {
            a = 0.6f;
            z = 0f;
            yield return new WaitForSeconds(0.2f);
        }


        while (true)
        {

            if (bigbool)
            {
                if (transform.name == "ring_0")
                {
                    a -= 0.025f;
                    z += 0.04f;
                }
                if (transform.name == "ring_1")
                {
                    a -= 0.02f;
                    z += 0.03f;
                }
                if (transform.name == "ring_2")
                {
                    a -= 0.015f;
                    z += 0.02f;
                }

                // Each ring needs about 40 frames to fade: 1/0.025, 0.8/0.02 and 0.6/0.015. By
                // then ring_0 reaches scale about 1.6, ring_1 about 1.2 and ring_2 about 0.8.
                if (a < 0)
                {
                    if (transform.name == "ring_0")
                    {
                        break;
                    }
                    if (transform.name == "ring_1")
                    {
                        break;
                    }
                    if (transform.name == "ring_2")
                    {
                        // No break is needed here: deactivating the parent deactivates this ring
                        // and stops the coroutine. The next OnEnable starts a fresh one.
                        transform.parent.gameObject.SetActive(false);
                    }
                }
            }
            transform.localScale = new Vector3(z, z, 1);
            spriteRenderer.color = new Color(R, G, B, a);
            yield return null;
        }
    }







}
