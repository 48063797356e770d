/*
 * Shows the current stage number, then fades it out. go writes the number, picks a colour and fade
 * speed, and starts oper. oper holds full opacity for 0.7 seconds, then lowers alpha by speed
 * every frame until it drops below zero. The object named "6_stagenum" uses white, fades more
 * slowly and also runs go on its first child, which must carry this same component.
 */
using UnityEngine;
using System.Collections;

public class UIstagenum : MonoBehaviour {

  private TextMesh textmesh;

  private float a;
  private string obname;
  private float R;
  private float G;
  private float B;

  private int colornum;
  private float speed;

  // Use this for initialization
  void Start () {
    textmesh = this.gameObject.GetComponent<TextMesh>();
    obname = this.transform.name;
  }

  public void go(){
    a = 1f;
    textmesh.text = string.Format("{0}", PlayerPrefs.GetInt("stagenum")); // gives stagenumber to textmesh

    if(obname == "6_stagenum"){
      this.transform.GetChild(0).gameObject.GetComponent<UIstagenum>().go(); //back ground stagenumber operation
      R = 1f;
      G = 1f;
      B = 1f;
      speed = 0.0125f;
    } else {
      colorselect();
      speed = 0.02f;
    }

    StartCoroutine("oper");
  }

  /// <summary>
  /// At a speed of 0.02, alpha goes below zero after 51 frames; at 0.0125 it takes about 81 frames.
  /// </summary>
  public IEnumerator oper(){
    textmesh.color = new Color(R,G,B,a);
    yield return new WaitForSeconds(0.7f);
    while(true){
      a -= speed;
      textmesh.color = new Color(R,G,B,a);

      if(a < 0f){
        break;
      }
      yield return null;
    }
  }

  /// <summary>
  /// An index outside 0 to 4 keeps the previous colour, which is black (all zero) if none was ever
  /// chosen.
  /// </summary>
  private void colorselect(){
    colornum = GlobalMember.Global.colornum;
  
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
  }
}
