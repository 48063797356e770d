/*
 * Page arrows for stage selection: 3_left lowers colornum and any other name raises it, keeping it
 * within 0 to 4. Then all 20 stage entries are refreshed for the new page.
 */
using UnityEngine;

public class side : MonoBehaviour {
    public Transform stage;
    private string obname;
    // Use this for initialization
	void Start () {
        obname = transform.name;
	}
    void OnMouseUp()
    {
        if(obname == "3_left")
        {
            if(GlobalMember.Global.colornum > 0)
            {
                GlobalMember.Global.colornum -= 1;
            }
        }
        else
        {
            if(GlobalMember.Global.colornum < 4)
            {
                GlobalMember.Global.colornum += 1;
            }
        }
        // Runs even when the page did not change.
        for(int i = 0; i < 20; i ++)
        {
            stage.GetChild(i).GetChild(0).gameObject.GetComponent<Stagenum>().numselect();
            stage.GetChild(i).gameObject.GetComponent<stage>().black();
        }
    }
}
