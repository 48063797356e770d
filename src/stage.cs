/*
 * One stage entry in the selection grid: it finds its number from its name, shows whether it is
 * locked and how many stars it earned, and starts the stage on click. Numbers are page-relative.
 * The absolute stage is stagenum plus colornum times 20, and black reads that absolute number and
 * OnMouseUp saves it.
 */
using UnityEngine;

public class stage : MonoBehaviour {
    public GameObject Map;
    private string obname;
    public int stagenum;
    public int oldstagenum;
    public int starnum;
    /// <summary>
    /// Starts locked, so clicks do nothing until black has run.
    /// </summary>
    private bool blackbool = true;
    // Use this for initialization
	void Start () {
        obname = transform.name;
        num();
        black();
	}
    void num()
    {
        for (int i = 0; i < 21; i++)
        {
            if(obname == "stage_" + string.Format("{0}", i))
            {
                oldstagenum = i;
                stagenum = oldstagenum;
                break;
            }
        }
    }
    public void black()
    {
        // Locked when the absolute number minus one exceeds the saved clear count. For example,
        // stage 5 on page 1 is 25 and opens once stageclearnum is at least 24. A missing key reads
        // as 0, so stage 1 of page 0 starts open while stage 2 stays locked.
        if(stagenum+GlobalMember.Global.colornum*20-1 > PlayerPrefs.GetInt("stageclearnum"))
        {
            transform.GetChild(2).transform.localPosition = new Vector3(0, 0, -0.2f);
            blackbool = true;
        }else
        {
            transform.GetChild(2).transform.localPosition = new Vector3(0, 0, 0.2f);
            blackbool = false;
        }
        starnum = PlayerPrefs.GetInt("stagestar_" + (stagenum + GlobalMember.Global.colornum * 20));
        // Star values 0 to 3 turn on that many of child 1's three children; other values leave
        // them as they are.
        switch(starnum)
        {
            case 0:
                transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
                transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
                break;
            case 1:
                transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
                transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
                break;
            case 2:
                transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
                transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
                break;
            case 3:
                transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
                transform.GetChild(1).GetChild(2).gameObject.SetActive(true);
                break;
        }
    }
    void OnMouseUp()
    {
        if (!blackbool)
        {
            GlobalMember.Global.gamestate = 2;
            PlayerPrefs.SetInt("stagenum", stagenum+GlobalMember.Global.colornum*20);
            Map.GetComponent<Mapmanager>().mapload();
        }
    }
}
