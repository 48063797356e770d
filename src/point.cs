/*
 * Draws a ring that repeatedly grows and fades from the moment it is enabled. point_0 starts after
 * one frame and point_1 after 0.6 seconds. colorselect reads the shared color index once per
 * activation and uses its own palette, different from the other ring scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class point : MonoBehaviour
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
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    }

    private void OnEnable()
    {
        bigbool = true;
        a = 1f;
        z = 0f;
        // Zero scale hides the ring during its initial delay.
        transform.localScale = new Vector3(z, z, 1);
        StartCoroutine("ringmove");
    }


    void colorselect()
    {
        colornum = GlobalMember.Global.colornum;

        switch (colornum)
        {
            case 0:
                R = 1f;
                G = 0.3529412f;
                B = 0.3529412f;
                break;
            case 1:
                R = 0.7647059f;
                G = 0.3529412f;
                B = 1f;
                break;
            case 2:
                R = 0.49019608f;
                G = 0.49019608f;
                B = 1f;
                break;
            case 3:
                R = 0.21568628f;
                G = 0.84313726f;
                B = 0.9411765f;
                break;
            case 4:
                R = 0.27450982f;
                G = 0.8627451f;
                B = 0.50980395f;
                break;
        }
        // The zero alpha is replaced right away by the loop that follows in ringmove.
        spriteRenderer.color = new Color(R, G, B, 0f);
    }

    public IEnumerator ringmove()
    {
        if (transform.name == "point_0")
        {
            yield return null;
        }
        if (transform.name == "point_1")
        {
            yield return new WaitForSeconds(0.6f);
        }
        // The color is read once before the loop, so a later change of color index shows only
        // after the object is re-enabled.
        colorselect();
        while (true)
        {

            if (bigbool)
            {
                a -= 0.015f;
                z += 0.02f;
                transform.localScale = new Vector3(z, z, 1);
                spriteRenderer.color = new Color(R, G, B, a);
                // Alpha falls 0.015 per frame from 1, so a cycle lasts about 67 frames and reaches
                // a scale of about 1.33.
                if (a < 0)
                {
                    a = 1f;
                    z = 0f;
                }
            }
            yield return null;
        }
    }



}
