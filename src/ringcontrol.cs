/*
 * Keeps a pool of five child ring objects, all deactivated at start. ringselect places the first
 * inactive ring at ballxy with z -0.5 and activates it. If all five are active, the call does
 * nothing.
 */
using UnityEngine;

public class ringcontrol : MonoBehaviour
{


    public GameObject[] ring = new GameObject[5];
    public Vector2 ballxy;
    // Start is called before the first frame update
    void Start()
    {
        // Needs at least five children; their order under this object sets the order in which the
        // pool is used.
        for(int i=0; i<5; i++)
        {
            ring[i] = transform.GetChild(i).gameObject;
        }
        for(int i=0; i<5; i++)
        {
            ring[i].SetActive(false);
        }
    }

    public void ringselect()
    {

        if (!ring[0].activeSelf)
        {
            // The position is set before SetActive, so the ring appears at the ball position from
            // its first enabled frame.
            ring[0].transform.localPosition = new Vector3(ballxy.x, ballxy.y, -0.5f);
            ring[0].SetActive(true);
        }
        else if (!ring[1].activeSelf)
        {
            ring[1].transform.localPosition = new Vector3(ballxy.x, ballxy.y, -0.5f);
            ring[1].SetActive(true);
        }
        else if (!ring[2].activeSelf)
        {
            ring[2].transform.localPosition = new Vector3(ballxy.x, ballxy.y, -0.5f);
            ring[2].SetActive(true);
        }
        else if(!ring[3].activeSelf)
        {
            ring[3].transform.localPosition = new Vector3(ballxy.x, ballxy.y, -0.5f);
            ring[3].SetActive(true);
        }
        else if(!ring[4].activeSelf)
        {
            ring[4].transform.localPosition = new Vector3(ballxy.x, ballxy.y, -0.5f);
            ring[4].SetActive(true);
        }



        
    }
}
