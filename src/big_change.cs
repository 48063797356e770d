/*
 * A theme button that, when released, maps its own object name to a colour index from 0 to 4 in
 * the shared global state, then refreshes the first 20 stage entries. An unknown name keeps the
 * current index but still triggers the refresh.
 */
using UnityEngine;

public class big_change : MonoBehaviour {

  public Transform stage;

  //for change maptheme
  private string obname;
  
	// Use this for initialization
	void Start () {
    obname = this.transform.name;
	}

  //when this onmouseup, call related functions.
  void OnMouseUp(){
    colorchange();
  }

  void colorchange(){
    switch(obname){
      case "0_big1":    
      GlobalMember.Global.colornum = 0;
      break;
      case "1_big2":    
      GlobalMember.Global.colornum = 1;
      break;
      case "2_big3":    
      GlobalMember.Global.colornum = 2;
      break;
      case "3_big4":    
      GlobalMember.Global.colornum = 3;
      break;
      case "4_big5":    
      GlobalMember.Global.colornum = 4;
      break;
    }
    // stage must have at least 20 children, each with a Stagenum on its first child and a stage
    // component on itself.
    for(int i=0; i<20; i++){
      stage.GetChild(i).GetChild(0).gameObject.GetComponent<Stagenum>().numselect();
      stage.GetChild(i).gameObject.GetComponent<stage>().black();
    }
  }
}
