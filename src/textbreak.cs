/*
 * Makes a text piece fly apart. Start picks a random direction, speed and spin. go, which
 * ending.textbreak calls on each child text, starts two coroutines. move drifts and rotates the
 * text, losing 2% of its speed per frame. color waits 0.2 seconds, then fades the white text and,
 * unless the parent is named End, deactivates the parent once alpha goes below zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class textbreak : MonoBehaviour
{
    private TextMesh textmesh;
    private float x, y;
    private float a;
    private float speed;
    private float moverot;
    private float rotaz;
    private float rotationz;
    private float piecedx, piecedy;
    private int rotationnum;

    // Start is called before the first frame update
    void Start()
    {
        textmesh = gameObject.GetComponent<TextMesh>();

        rotationnum = Random.Range(0,2);
        // The integer Range excludes 361, giving whole degrees from 0 to 360.
        moverot = Random.Range(0, 361);
        // The integer Range gives 15 to 39, so the speed starts between 0.0375 and 0.0975 units
        // per frame.
        speed = Random.Range(15, 40) * 0.0025f;
        rotationz = Random.Range(50, 100) * 0.1f;
        piecedy = (float)System.Math.Sin(DegreeToRadian(moverot));
        piecedx = (float)System.Math.Cos(DegreeToRadian(moverot));
        a = 1f;
    }

    public void go()
    {
        StartCoroutine("move");
        StartCoroutine("color");
    }

    public IEnumerator move()
    {
        while(true)
        {
            x += piecedx * speed;
            y += piecedy * speed;
            // Like breakpiece, the 2% decay limits total travel to about 50 times the starting
            // speed.
            speed = speed * 0.98f;
            if (rotationnum == 0)
            {
                rotaz -= rotationz;
            }
            else
            {
                rotaz += rotationz;
            }
            transform.localPosition = new Vector3(x, y, -0.01f);
            transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, rotaz));
            yield return null;
        }
    }

    public IEnumerator color()
    {
        yield return new WaitForSeconds(0.2f);
        while (true)
        {
            a -= 0.02f;
            textmesh.color = new Color(1, 1, 1, a);
            // Under a parent named End nothing is deactivated here, and alpha keeps falling below
            // zero.
            if (a < 0f && transform.parent.name != "End") 
            {
                transform.parent.transform.gameObject.SetActive(false);
            }
            yield return null;
        }
    }

    public static double RadianToDegree(double rad)
    {
        return (rad * (180.0 / System.Math.PI));
    }

    public static double DegreeToRadian(double deg)
    {
        return (deg * (System.Math.PI / 180.0));
    }


}
