/*
 * On release, returns to screen 0 and closes any open popup.
 */
using UnityEngine;

public class back : MonoBehaviour {
    // Use this for initialization
	void Start () {
	
	}
    void OnMouseUp()
    {
        GlobalMember.Global.gamestate = 0;
        GlobalMember.Global.balloonstate = -1;
    }
}
