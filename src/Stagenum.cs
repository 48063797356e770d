/*
 * Sets the number shown on a stage label from its parent's name "stage_N" plus 20 per page; for
 * example, stage_3 on page 2 shows 43.
 */
using UnityEngine;

public class Stagenum : MonoBehaviour {
    private TextMesh textmesh;
    private string obname;
    public int stagenum;
    public int oldstagenum;
	// Use this for initialization
	void Start () {
        textmesh = gameObject.GetComponent<TextMesh>();
        obname = transform.parent.name;
        num();
        numselect();
	}
    void num()
    {
        // Names stage_0 to stage_20 match; with no match, oldstagenum keeps its previous value.
        for (int i = 0; i < 21; i++)
        {
            if(obname == "stage_" + string.Format("{0}", i))
            {
                oldstagenum = i;
                stagenum = oldstagenum;
                textmesh.text = string.Format("{0}", stagenum);
                break;
            }
        }
    }
    public void numselect()
    {
        stagenum = oldstagenum + GlobalMember.Global.colornum * 20;
        textmesh.text = string.Format("{0}", stagenum);
    }
}
