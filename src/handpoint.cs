/*
 * Each time it is enabled, it restarts at x 0.2 and moves left by 0.01 per frame until hand clears
 * movebool.
 */
using UnityEngine;
using System.Collections;

public class handpoint : MonoBehaviour {

  public bool movebool;
  private float x;

  void OnEnable(){
    movebool = true;
    x = 0.2f;
    StartCoroutine("move");
  }

  public IEnumerator move(){
    while(true){
      if(movebool){
        x -= 0.01f;
        this.transform.localPosition = new Vector3(x, -0.2f, -0.1f);
      } else {
        break;
      }
      yield return null;
    }
  }

  // Use this for initialization
  void Start () {
  
  }
  
}
