/*
 * Tints this object's SpriteRenderer with one of five preset colors picked by the shared index
 * GlobalMember.Global.colornum. Update reads that index each frame and calls colorselect when it
 * differs from oldcolornum, which Start sets to -1.
 */
using UnityEngine;

public class color_object : MonoBehaviour
{

	private SpriteRenderer spriteRenderer;
	private int colornum ;
	private int oldcolornum ;
	
	public float R;
	public float G;
	public float B;

	// Use this for initialization
	void Start() {

        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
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

		 // An index outside 0–4 matches no case, so R, G and B keep their last values, at first
		 // those set in the Inspector, and are applied again.
		 switch(colornum){
			 case 0:
			 // Channels are 0–255 values scaled to Unity's 0–1 range, e.g. 185/255 ≈ 0.725.
			 R = 185f/255f;
			 G = 105f/255f;
			 B = 255f/255f;
			 break;

			 case 1:
			 R = 145f/255f;
			 G = 145f/255f;
			 B = 255f/255f;
			 break;

			 case 2:
			 R = 150f/255f;
			 G = 255f/255f;
			 B = 255f/255f;
			 break;

			 case 3:
			 R = 160f/255f;
			 G = 255f/255f;
			 B = 145f/255f;
			 break;

			 case 4:
			 R = 255f/255f;
			 G = 230f/255f;
			 B = 155f/255f;
			 break;
		 }

		 spriteRenderer.color = new Color(R,G,B);
	}
}
