/*
 * Tints the attached sprite each time the object is enabled, choosing one of five fixed opaque
 * colours from the shared Global.colornum index. Awake caches the SpriteRenderer before OnEnable
 * uses it.
 */
using GlobalMember;
using UnityEngine;

public class line : MonoBehaviour {
    private SpriteRenderer spriteRenderer;
    private int colornum;
    private int oldcolornum;

    public float R;
    public float G;
    public float B;

    private void Awake () {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
    }

    private void OnEnable () {
        colorselect ();
    }

    /// <summary>
    /// Values outside 0–4 match no case, so R, G and B keep whatever they last held and that colour
    /// is applied again.
    /// </summary>
    private void colorselect () {
        colornum = Global.colornum;
        switch (colornum) {
            case 0:
                {
                    // The float cast avoids integer division; dividing by 255 maps bytes onto
                    // Unity's 0–1 range, e.g. 90/255 ≈ 0.353.
                    R = (float) 255 / 255;
                    G = (float) 90 / 255;
                    B = (float) 90 / 255;
                    break;
                }

            case 1:
                {
                    R = (float) 195 / 255;
                    G = (float) 90 / 255;
                    B = (float) 255 / 255;
                    break;
                }
            case 2:
                {
                    R = (float) 125 / 255;
                    G = (float) 125 / 255;
                    B = (float) 255 / 255;
                    break;
                }
            case 3:
                {
                    R = (float) 55 / 255;
                    G = (float) 215 / 255;
                    B = (float) 240 / 255;
                    break;
                }
            case 4:
                {
                    R = (float) 70 / 255;
                    G = (float) 220 / 255;
                    B = (float) 130 / 255;
                    break;
                }
        }
        // Alpha is always 1, so the sprite is fully opaque.
        spriteRenderer.color = new Color (R, G, B, 1);

    }

    void Start () {

    }
}
