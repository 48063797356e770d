/*
 * Tints this object's TextMesh with one of five preset colors picked by the shared index
 * GlobalMember.Global.colornum. Update reads it each frame and calls colorselect when it differs
 * from oldcolornum, set to -1 in Start.
 */
using UnityEngine;

public class color_text : MonoBehaviour
{

	private TextMesh textmesh;
	private int colornum ;
	private int oldcolornum ;
	
	public float R;
	public float G;
	public float B;

	// Use this for initialization
	void Start() {

        textmesh = gameObject.GetComponent<TextMesh>();
		 colornum = -1;
		 oldcolornum = -1;
	}
	
	// Update is called once per frame
	void Update() {
		colornum = GlobalMember.Global.colornum;
		 if(colornum != oldcolornum)
		 {
			 colorselect();
		 }
	}

	void colorselect() {

		 // An index outside 0–4 matches no case, so the current R, G and B, at first the Inspector
		 // values, are applied unchanged.
		 switch(colornum){
			 case 0:
			 // Each 0–255 channel is divided by 255 for Color, e.g. 200/255 ≈ 0.784.
			 R = 200f/255f;
			 G = 255f/255f;
			 B = 90f/255f;
			 break;

			 case 1:
			 R = 245f/255f;
			 G = 255f/255f;
			 B = 100f/255f;
			 break;

			 case 2:
			 R = 255f/255f;
			 G = 145f/255f;
			 B = 145f/255f;
			 break;

			 case 3:
			 R = 190f/255f;
			 G = 115f/255f;
			 B = 255f/255f;
			 break;

			 case 4:
			 R = 110f/255f;
			 G = 135f/255f;
			 B = 255f/255f;
			 break;
		 }

		 textmesh.color = new Color(R,G,B);
	}
}
