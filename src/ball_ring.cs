/*
 * Pulses a ring sprite forever: ringmove grows its scale while fading its alpha each frame, then
 * restarts the cycle. Update tints it from the shared color index whenever that index differs from
 * oldcolornum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ball_ring : MonoBehaviour
{
    SpriteRenderer spriteRenderer;

    private float a;
    private float z;
    private bool bigbool;

    private int colornum;
    private int oldcolornum;
    public float R, G, B;


    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        bigbool = true;
        a = 0.9f;
        z = 0.1f;
        colornum = -1;
        // Minus one differs from every index 0 to 4, so the first Update always calls colorselect.
        oldcolornum = -1;
        StartCoroutine("ringmove");
    }

    private void Update()
    {
        colornum = GlobalMember.Global.colornum;
        if(colornum != oldcolornum)
        {
            colorselect();
        }
    }

    void colorselect()
    {
        // An index outside 0 to 4 leaves R, G and B at their previous values.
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

        // The alpha of 1 is replaced later in the same frame, when ringmove writes the current
        // fade alpha.
        spriteRenderer.color = new Color(R, G, B, 1f);
    }

    public IEnumerator ringmove()
    {
        while (true)
        {
            if (bigbool)
            {
                a -= 0.013f;
                z += 0.0026f;
                // Alpha falls 0.013 per frame from 0.9, so a cycle lasts about 70 frames, and the
                // scale grows from 0.1 to roughly 0.28 before it resets.
                if (a < 0)
                {
                    a = 0.9f;
                    z = 0.1f;
                }
            }
            transform.localScale = new Vector3(z, z, 1);
            spriteRenderer.color = new Color(R, G, B, a);
            yield return null;
        }
    }

}
