/*
 * Scrolls a chain of up to seven sibling text panels across the screen, one after another. Each
 * panel finds its index among the parent's first seven children; index 0 starts in Start. Each
 * later panel is started through gogo when the previous one exits past x -12 or is broken apart by
 * textbreak. A panel eases from x 12 to near 0, holds for a second, then accelerates left. The
 * panel at index 6 instead waits two seconds, sets the shared gamestate to 0 and deactivates
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ending : MonoBehaviour
{
    public GameObject[] text = new GameObject[30];
    public int childnum;
    public int startnum;

    private float x;
    private float speed;
    private float acc;
    public bool firstmovebool;
    private bool movebool;

    // Start is called before the first frame update
    void Start()
    {
        // The search covers only the first seven children, so this panel must be among them;
        // panels are indexed 0 to 6.
        for(int i=0; i<7; i++)
        {
            if(transform.parent.GetChild(i) == transform)
            {
                startnum = i;
                break;
            }
        }
        childnum = transform.childCount;
        // text has 30 slots, so a panel can hold at most 30 child texts.
        for(int i=0; i< childnum; i++)
        {
            text[i] = transform.GetChild(i).gameObject;
        }

        firstmovebool = true;
        movebool = true;
        x = 12f;
        speed = -0.2f;
        acc = -0.005f;
        if (startnum == 0)
        {
            StartCoroutine("move");
        }
    }

    public void gogo()
    {
        StartCoroutine("move");
    }

    public IEnumerator move()
    {
        while (true)
        {
            if (firstmovebool)
            {
                // Speed starts at -0.2 and keeps 99% each frame, so it can cover at most 20 units.
                // Travelling from 12 to below 0.01 takes about 90 frames.
                speed = speed * 0.99f;
                x += speed;
                if (x<0.01f) 
                {
                    // The wait sits inside the loop, so the panel holds still for one second
                    // before the accelerating phase begins.
                    yield return new WaitForSeconds(1f);
                    firstmovebool = false;
                }
            }
            else
            {
                // acc makes speed 0.005 more negative every frame, so the exit to the left speeds
                // up.
                speed += acc;
                x += speed;
                if(x < -12f)
                {
                    if(startnum < 6)
                    {   
                        // The next panel is started before this one deactivates, because
                        // deactivation stops this coroutine.
                        transform.parent.GetChild(startnum+1).gameObject.GetComponent<ending>().gogo();
                        gameObject.SetActive(false);
                    }
                    if(startnum == 6)
                    {
                        StartCoroutine("end");
                    }
                    break;
                }
            }
            if(!movebool)
            {
                // textbreak clears movebool, so the scroll stops at the next frame while the child
                // texts fly apart.
                break;
            }
            transform.localPosition = new Vector3(x, 0, -0.3f);
            yield return null;
        }
    }

    public void textbreak()
    {
        for(int i=0; i<childnum; i++)
        {
            text[i].GetComponent<textbreak>().go();
        }

        if(startnum < 6)
        {
            // Breaking a panel hands off to the next one at once, without waiting for an exit.
            transform.parent.GetChild(startnum + 1).gameObject.GetComponent<ending>().gogo();
        }
        movebool = false;
        if (startnum == 6)
        {
            StartCoroutine("end");
        }
    }


    public IEnumerator end()
    {
        yield return new WaitForSeconds(2f);
        // Resets the shared gamestate to 0 two seconds after the last panel finishes.
        GlobalMember.Global.gamestate = 0;
        gameObject.SetActive(false);
    }


}
