/*
 * Turns on a bomb animation and opens a 0.45 by 0.45 box collider for 0.3 seconds. This happens
 * first after _firststarttime and then repeatedly after each _restarttime; between bursts the
 * collider is zero-sized.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bomb : MonoBehaviour
{
    SpriteRenderer spriteRenderer;
    BoxCollider2D boxcollider;
    public Animator _bomb;
    public float _firststarttime;
    public float _restarttime;

    private void Awake()
    {
        boxcollider = gameObject.GetComponent<BoxCollider2D>();
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        // A zero-sized collider makes the bomb unable to touch anything until the first burst.
        boxcollider.size = new Vector2(0f, 0f);
        StartCoroutine("explo");
    }



    public IEnumerator explo()
    {
        yield return new WaitForSeconds(_firststarttime);
        _bomb.SetInteger("onoff", 1);
        boxcollider.size = new Vector2(0.45f, 0.45f);
        yield return new WaitForSeconds(0.3f);
        boxcollider.size = new Vector2(0f, 0f);
        while(true)
        {
            // Each repeat waits _restarttime before its 0.3-second active window, so one full
            // period is _restarttime plus 0.3 seconds.
            yield return new WaitForSeconds(_restarttime);
            _bomb.SetInteger("onoff", 1);
            boxcollider.size = new Vector2(0.45f, 0.45f);
            yield return new WaitForSeconds(0.3f);
            boxcollider.size = new Vector2(0f, 0f);
        }
    }


    void spritenull()
    {
        // Sets onoff back to 0 and clears the sprite.
        _bomb.SetInteger("onoff", 0);
        spriteRenderer.sprite = null;
    }
}
