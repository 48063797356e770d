/*
 * Toggle buttons for two shared on/off flags: 1_note flips esbool and 2_bgm flips bsbool. Pressing
 * shrinks the button to 80% as feedback. On release, the off state leaves it shrunk and dark grey,
 * and the on state restores the original scale and white.
 */
using UnityEngine;

public class soundonoff : MonoBehaviour {
    private SpriteRenderer spriteRenderer;
    private float size;
    // Use this for initialization
	void Start () {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        // The original x scale; later scales use it for both x and y and set z to 1.
        size = transform.localScale.x;
	}
    /// <summary>
    /// The release decides the final look, so this shrink lasts only while the button is held when
    /// it is turning on.
    /// </summary>
    void OnMouseDown()
    {
        transform.localScale = new Vector3(size * 0.8f, size * 0.8f, 1);
    }
    void OnMouseUp()
    {
        if(transform.name == "1_note")
        {
            if (GlobalMember.Global.esbool)
            {
                GlobalMember.Global.esbool = false;
                transform.localScale = new Vector3(size * 0.8f, size * 0.8f, 1);
                spriteRenderer.color = new Color(0.2f, 0.2f, 0.2f, 1f);
            }
            else
            {
                GlobalMember.Global.esbool = true;
                transform.localScale = new Vector3(size, size, 1);
                spriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            }
        }else if(transform.name == "2_bgm")
        {
            if (GlobalMember.Global.bsbool)
            {
                GlobalMember.Global.bsbool = false;
                transform.localScale = new Vector3(size * 0.8f, size * 0.8f, 1);
                spriteRenderer.color = new Color(0.2f, 0.2f, 0.2f, 1f);
            }
            else
            {
                GlobalMember.Global.bsbool = true;
                transform.localScale = new Vector3(size, size, 1);
                spriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            }
        }
    }
}
