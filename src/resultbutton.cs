/*
 * Handles the result popup's buttons by object name: back to stage selection, restart, or next
 * stage. Each one closes the popup before acting on the map.
 */
using UnityEngine;

public class resultbutton : MonoBehaviour {
    public GameObject _map;
    public Transform _stage;
    private string obname;
    private int stagenum;

	// Use this for initialization
	void Start () {
        obname = transform.name;
	}
    void OnMouseUp()
    {
        switch (obname)
        {
            case "1_stage":
                GlobalMember.Global.balloonstate = -1;
                GlobalMember.Global.gamestate = 1;
                _map.GetComponent<Mapmanager>().mapdestroy();
                for (int i = 0; i < 20; i++)
                {
                    _stage.GetChild(i).GetChild(0).gameObject.GetComponent<Stagenum>().numselect();
                    _stage.GetChild(i).gameObject.GetComponent<stage>().black();
                }
                break;
            case "2_restart":
                GlobalMember.Global.balloonstate = -1;
                _map.GetComponent<Mapmanager>().mapreload();
                break;
            case "3_nextstage":
                GlobalMember.Global.balloonstate = -1;
                // Reads the saved number that stage.OnMouseUp stored when the stage was chosen.
                stagenum = PlayerPrefs.GetInt("stagenum");
                // Stage 100 is the last. At 100 the saved number stays the same and endmapload
                // runs; otherwise, for example, 42 is saved as 43 and the map reloads.
                if(stagenum != 100)
                {
                    stagenum++;
                    PlayerPrefs.SetInt("stagenum",stagenum);
                    _map.GetComponent<Mapmanager>().mapreload();
                }else{
                    _map.GetComponent<Mapmanager>().endmapload();
                }
                break;
        }
    }
}
