/*
 * Tints this sprite by the global theme index, repainting when the index differs from oldcolornum.
 * Awake sets the index from the saved stage number: stages 1 to 20 give 0, 21 to 40 give 1, and so
 * on up to 81 to 100, which give 4.
 */
using UnityEngine;

public class color_background : MonoBehaviour {

  private SpriteRenderer spriteRenderer;

  private int colornum;
  private int oldcolornum;

  public float R;
  public float G;
  public float B;

  // Use this for initialization
  void Awake () {
    spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    // Starting at -1 makes the first Update repaint.
    colornum = -1;
    oldcolornum = -1;
    // With no saved stage, GetInt returns 0, and integer division (0-1)/20 truncates to 0.
    GlobalMember.Global.colornum = (PlayerPrefs.GetInt("stagenum") - 1) / 20; // call last stagenum color, if the player launch again.
  }
  
  // Update is called once per frame
  void Update () {
    colornum = GlobalMember.Global.colornum;

    if(colornum != oldcolornum){
     colorselect(); 
    }

  }

  void colorselect(){

    // An index outside 0 to 4 keeps the last RGB values.
    switch (colornum){
      case 0:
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
    spriteRenderer.color = new Color(R,G,B,1f);
  }
}
