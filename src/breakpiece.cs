/*
 * Animates one of four fragments of a broken block. Awake maps the object's name to a quadrant;
 * Start records its local position and takes its tint from the shared color index. go launches two
 * coroutines together: move throws the piece outward at a random angle within its quadrant,
 * slowing and spinning it each frame. color waits 0.2 seconds, then fades the piece and
 * deactivates the parent once alpha drops below zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class breakpiece : MonoBehaviour
{
    SpriteRenderer spriteRenderer;

    private float R, G, B;
    private float a;
    private float x, y;
    private float piecedx, piecedy;
    private float speed;
    private float rotationz;
    private float rotaz;
    private int rotationnum;
    private int quadrant;
    public int ranradian;
    private int colornum;
    private string obname;

    private void Awake()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

        a = 1f;
        obname = transform.name;

        // A name other than these four leaves quadrant at 0, which gives angles from -90 to 0
        // degrees.
        switch (obname)
        {
            case "breakpiece_0":
                quadrant = 1;
                break;
            case "breakpiece_1":
                quadrant = 2;
                break;
            case "breakpiece_2":
                quadrant = 3;
                break;
            case "breakpiece_3":
                quadrant = 4;
                break;
        }
    }
    void Start()
    {
        x = transform.localPosition.x;
        y = transform.localPosition.y;
        colorselect();
    }

    void colorselect()
    {
        colornum = GlobalMember.Global.colornum;

        // Runs once from Start; an index outside 0 to 4 leaves R, G and B at their default 0.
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
        spriteRenderer.color = new Color(R, G, B, 1);
    }

    public void go()
    {
        StartCoroutine("move");
        StartCoroutine("color");
    }

    public IEnumerator color()
    {
        yield return new WaitForSeconds(0.2f);
        while (true)
        {
            // Alpha falls 0.02 per frame from 1, so it goes below zero about 50 frames after the
            // 0.2-second wait.
            a -= 0.02f;
            spriteRenderer.color = new Color(R, G, B, a);
            if (a < 0f)
            {
                // Deactivating the parent also deactivates the sibling pieces, which stops all
                // their coroutines at once.
                transform.parent.transform.gameObject.SetActive(false);
            }
            yield return null;
        }
    }

    public IEnumerator move()
    {
        // The integer Range excludes 91, so this is 0 to 90 degrees. For quadrant 2, a roll of 30
        // becomes 120 degrees, pointing up and left.
        ranradian = Random.Range(0, 91);
        ranradian = ranradian + (quadrant -1)*90;
        // The integer Range gives 15 to 39, so the starting speed is 0.0375 to 0.0975 units per
        // frame.
        speed = Random.Range(15, 40) * 0.0025f;
        rotationnum = Random.Range(0, 2);
        // Spin is 5.0 to 9.9 degrees per frame; rotationnum picks clockwise or counterclockwise.
        rotationz = Random.Range(50, 100) * 0.1f;
        piecedy = (float)System.Math.Sin(DegreeToRadian(ranradian));
        piecedx = (float)System.Math.Cos(DegreeToRadian(ranradian));

        while (true)
        {
            x += piecedx * speed;
            y += piecedy * speed;
            // Speed shrinks 2% each frame, so total travel approaches 50 times the starting speed.
            // For example, a start of 0.05 covers about 2.5 units.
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

    public static double RadianToDegree(double rad)
    {
        return (rad * (180.0 / System.Math.PI));
    }

    public static double DegreeToRadian(double deg)
    {
        return (deg * (System.Math.PI / 180.0));
    }



}
