/*
 * Places three star children at fixed local positions based on starnum. The first star always goes
 * to z -0.1, each higher rating brings one more star to -0.1, and the rest sit at z 1. Any starnum
 * outside 1 to 3 leaves the stars where they are.
 */
using UnityEngine;

public class UIresultstar : MonoBehaviour {

  public int starnum; //for call result star move

	// Use this for initialization
	void Start () {
	
	}
	
  /// <summary>
  /// The caller must set starnum before calling this.
  /// </summary>
  public void star(){
    switch (starnum){
      case 1:
      this.transform.GetChild(0).transform.localPosition = new Vector3( 0.32f, 0.15f , -0.1f);
      this.transform.GetChild(1).transform.localPosition = new Vector3( 1.365f, 0.28f, 1f);
      this.transform.GetChild(2).transform.localPosition = new Vector3( 2.4f, 0.15f, 1f);
      break;
      case 2:
      this.transform.GetChild(0).transform.localPosition = new Vector3( 0.32f, 0.15f , -0.1f);
      this.transform.GetChild(1).transform.localPosition = new Vector3( 1.365f, 0.28f, -0.1f);
      this.transform.GetChild(2).transform.localPosition = new Vector3( 2.4f, 0.15f, 1f);
      break;
      case 3:
      this.transform.GetChild(0).transform.localPosition = new Vector3( 0.32f, 0.15f , -0.1f);
      this.transform.GetChild(1).transform.localPosition = new Vector3( 1.365f, 0.28f, -0.1f);
      this.transform.GetChild(2).transform.localPosition = new Vector3( 2.4f, 0.15f, -0.1f);
      break;
    }
  }
}
