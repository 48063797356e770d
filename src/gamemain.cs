/*
 * Handles the main screen buttons, choosing the action by object name: starting play, opening
 * stage selection, opening the store page, or opening the share or option popups.
 */
using UnityEngine;


public class gamemain : MonoBehaviour {
    private const string BALL_URL = "https://play.google.com/store/apps/details?id=com.example.puzzleapp";
    public GameObject _map;
    public Transform stage;
    private string obname;
	// Use this for initialization
	void Start () {
        obname = transform.name;
	}
    void OnMouseUp()
    {
        switch (obname)
        {
            case "1_play":
                GlobalMember.Global.gamestate = 2;
                _map.GetComponent<Mapmanager>().mapload();
                break;
            case "2_stageicon":
                // Refreshes the first 20 stage entries for the current page before switching, so
                // labels and locks match that page. stage must have at least 20 children, each
                // with the Stagenum label as child 0.
                for(int i = 0; i < 20; i ++)
                {
                    stage.GetChild(i).GetChild(0).gameObject.GetComponent<Stagenum>().numselect();
                    stage.GetChild(i).gameObject.GetComponent<stage>().black();
                }
                GlobalMember.Global.gamestate = 1;
                break;
            case "3_good":
                ShareToball();
                break;
            case "4_share":
                GlobalMember.Global.balloonstate = 3;
                break;
            case "5_option":
                GlobalMember.Global.balloonstate = 0;
                break;
        }
    }
    public static void ShareToball()
    {
        Application.OpenURL(BALL_URL);
    }
}
