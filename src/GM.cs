/*
 * Resets the shared state at startup, saves a stage number of 1 on first run, and maps the Escape
 * key to back navigation.
 */
using UnityEngine;

public class GM : MonoBehaviour {
    void Awake()
    {
        GlobalMember.Global.balloonstate = -1;
        GlobalMember.Global.gamestate = 0;
        GlobalMember.Global.viewnum = 0;
        GlobalMember.Global.bsbool = true;
        GlobalMember.Global.esbool = true;
        if (!PlayerPrefs.HasKey("stagenum"))
        {
            PlayerPrefs.SetInt("stagenum",1);
        }
        
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // With no popup open, Escape on screen 0 opens popup 2, and on screens 1 or 2 it
            // returns to screen 0. With a popup open, Escape closes it, and on screen 2 it also
            // returns to screen 0.
            if(GlobalMember.Global.balloonstate == -1)
            {
                switch(GlobalMember.Global.gamestate)
                {
                      case 0:
                        GlobalMember.Global.balloonstate = 2;
                        break;
                    case 1:
                        GlobalMember.Global.gamestate = 0;
                        break;
                    case 2:
                        GlobalMember.Global.gamestate = 0;
                        break;
                }
            }else
            {

                if (GlobalMember.Global.gamestate == 2)
                {
                    GlobalMember.Global.gamestate = 0;
                    GlobalMember.Global.balloonstate = -1;
                }else
                {
                    GlobalMember.Global.balloonstate = -1;
                }
            }
        }
    }
}
