/*
 * The yes button quits at the end of the current frame; any other button with this script closes
 * the popup instead.
 */
using UnityEngine;
using System.Collections;

public class quit : MonoBehaviour {
    // Use this for initialization
	void Start () {
	
	}
    void OnMouseUp()
    {
        if(transform.name == "2_yes")
        {
            StartCoroutine("exitgame");
        }else
        {
            GlobalMember.Global.balloonstate = -1;
        }
    }
    public IEnumerator exitgame()
    {
        yield return new WaitForEndOfFrame();
        Application.Quit();
    }
}
