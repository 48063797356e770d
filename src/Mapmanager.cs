/*
 * Loads numbered stage prefabs from Resources into Map at start. Afterwards it keeps a single
 * stage as a child of this object, replacing it on request and refreshing the stage-number and
 * remaining-shot UI. Each of mapload, mapreload and endmapload destroys the current child, sets
 * the shared color index and x offset, then starts a coroutine that instantiates the chosen prefab
 * at z 89.9. mapload waits one frame and places the stage at x 15; the other two instantiate at
 * once at x 0, and endmapload uses the stage after the saved one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mapmanager : MonoBehaviour
{
    public GameObject _stagenum;
    public GameObject _shot;
    public GameObject stage;
    public GameObject _result;
    /// <summary>
    /// Slot 0 is never filled; Start loads indices 1 to 101, so a saved stage number indexes its
    /// prefab directly.
    /// </summary>
    public GameObject[] Map = new GameObject[102];
    private string stagename;
    private float x;


    void Start()
    {
        for(int i=1; i<102; i++)
        {
            stagename = "Prefabs/stage/Stage_" + string.Format("{0}", i);
            Map[i] = Resources.Load(stagename) as GameObject;
        }
    }

    public void endmapload()
    {
        mapdestroy();
        GlobalMember.Global.colornum = 4;
        x = 0;
        StartCoroutine("endmapsleep");
    }

    public void mapload()
    {
        mapdestroy();
        // Groups stages in blocks of 20 for coloring: stages 1 to 20 give 0, 21 to 40 give 1, and
        // stage 41 gives 2.
        GlobalMember.Global.colornum = (PlayerPrefs.GetInt("stagenum") - 1) / 20;
        // Balloonstate.load runs only while viewnum is still 0, because viewnum is incremented
        // right after.
        if (GlobalMember.Global.viewnum == 0)
        {
            _result.GetComponent<Balloonstate>().load();
        }
        GlobalMember.Global.viewnum++;
        // The stage is placed 15 units to the right here, while reload and end placement use 0.
        x = 15;
        StartCoroutine("sleep");
    }

    public void mapreload()
    {
        mapdestroy();
        GlobalMember.Global.colornum = (PlayerPrefs.GetInt("stagenum") - 1) / 20;
        if (GlobalMember.Global.viewnum == 0)
        {
            _result.GetComponent<Balloonstate>().load();
        }
        GlobalMember.Global.viewnum++;
        x = 0;
        StartCoroutine("resleep");

    }


    public IEnumerator sleep()
    {
        yield return null;
        GameObject Stage = Instantiate(Map[PlayerPrefs.GetInt("stagenum")], new Vector3(x, 0f, 89.9f), Quaternion.identity);
        Stage.transform.parent = transform;
        _stagenum.GetComponent<UIstagenum>().go();
        _shot.GetComponent<UIremainshot>().Totalshot();
    }

    public IEnumerator resleep()
    {
        GameObject Stage = Instantiate(Map[PlayerPrefs.GetInt("stagenum")], new Vector3(x, 0f, 89.9f), Quaternion.identity);
        Stage.transform.parent = transform;
        _stagenum.GetComponent<UIstagenum>().go();
        _shot.GetComponent<UIremainshot>().Totalshot();
        yield return null;
    }

    public IEnumerator endmapsleep()
    {
        // Adds 1, so this loads the stage after the one stored in PlayerPrefs.
        GameObject Stage = Instantiate(Map[PlayerPrefs.GetInt("stagenum") + 1], new Vector3(x, 0f, 89.9f), Quaternion.identity);
        Stage.transform.parent = transform;
        _stagenum.GetComponent<UIstagenum>().go();
        _shot.GetComponent<UIremainshot>().Totalshot();
        yield return null;
    }


    public void mapdestroy()
    {
        // Only the first child is destroyed, so the manager relies on holding one stage at a time.
        if(transform.childCount != 0)
        {
            Destroy(transform.GetChild(0).gameObject);
        }
        
    }








}
