/*
 * Loops a tutorial hand animation. After half a second, the hand shrinks from scale 1 to 0.8,
 * shows the point, and half a second later shows the line. It then slides left from x 0.9. Once x
 * drops below -1, it stops the line's motion, pauses, resets position and scale, hides both aids,
 * pauses again and repeats.
 */
using UnityEngine;
using System.Collections;

public class hand : MonoBehaviour {

  public GameObject _point;
  public GameObject _line;
  private float x;
  private float s;
  private bool hands;

	// Use this for initialization
	void Start () {
    _point.SetActive(false);
    _line.SetActive(false);
    x = 0.9f;
    s = 1f;
    hands = true;
    StartCoroutine("handmove");
	}


  public IEnumerator handmove(){
    yield return new WaitForSeconds(0.5f);

    while(true){
      if(hands == true){
        s -= 0.01f;
        // Shrinking by 0.01 per frame reaches the 0.8 floor after about 20 frames.
        if(s < 0.8f){
          s = 0.8f;
          hands = false;
          this.transform.localScale = new Vector3(s, s, 1);
          _point.SetActive(true);
          yield return new WaitForSeconds(0.5f);
          _line.SetActive(true);
        }
        this.transform.localScale = new Vector3(s, s, 1);
      } else {
        x -= 0.02f;      
        this.transform.localPosition = new Vector3(x, -0.92f, -0.15f);
      }

      // Sliding by 0.02 per frame from 0.9 takes about 96 frames to pass -1.
      if(x < -1f){
        // Clearing movebool ends handpoint's coroutine before the line is hidden; its OnEnable
        // starts it again on the next cycle.
        _line.GetComponent<handpoint>().movebool = false;
        hands = true;
        yield return new WaitForSeconds(0.5f);
        x = 0.9f;
        s = 1f;        
        this.transform.localPosition = new Vector3(x, -0.92f, -0.15f);
        this.transform.localScale = new Vector3(1f, 1f, 1f);
        _point.SetActive(false);
        _line.SetActive(false);
        yield return new WaitForSeconds(0.5f);
      }
      yield return null;
    }
  }

}
