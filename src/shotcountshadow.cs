/*
 * Shows the shot number that UIremainshot sets, recolouring it by the global theme each time
 * change runs.
 */
using UnityEngine;

public class shotcountshadow : MonoBehaviour {

  private TextMesh textmesh;
  private string obname;

  private int colornum;
  private float R;
  private float G;
  private float B;

  /// <summary>
  /// Although this is a float, whole values such as 7 are formatted as "7".
  /// </summary>
  public float shotcount;

  // Use this for initialization
  void Start () {
    textmesh = this.gameObject.GetComponent<TextMesh>();
    obname = this.transform.name;
  }

  public void change(){
    colorselect();
    
    textmesh.text = string.Format("{0}", shotcount);
  }

  private void colorselect(){
    colornum = GlobalMember.Global.colornum;

    // This uses the same palette as UIstagenum; an index outside 0 to 4 keeps the previous colour,
    // which is black (all zero) if none was ever set.
    switch (colornum){
        case 0:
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
      textmesh.color = new Color(R, G, B, 1f);

  }
}
