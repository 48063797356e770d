/*
 * Turns a press, drag and release on this object into a shot. On press, if control is enabled and
 * the ball is at the expected place in the hierarchy, it stores the press point in world space,
 * moves the compass to the ball and shows the point and line. It then starts two per-frame
 * coroutines: dis_operation samples the cursor, works out the angle and a drag length capped at 2,
 * and drives the progress ring and compass; lineupdate keeps the line centred between the press
 * point and the cursor. On release it stops sampling, launches the ball in the opposite direction,
 * hides the aids and spends one shot.
 */
using UnityEngine;
using System.Collections;

public class ballcontrol : MonoBehaviour {

  //link param
  public GameObject _ball;
  public GameObject _compass;
  public GameObject _progress;
  public GameObject _shot;
  public GameObject _point;
  public GameObject _line;
  public GameObject _tutorial;
  
  //mouse vector savepoint
  public Vector2 mousedown;
  public Vector2 mouseup;

  //vector sin / cos
  public double deg;
  private double dx;
  private double dy;

  //mousepoint calculation
  private double mx;
  private double my;

  //displacement param
  private double disx;
  private double disy;
  public double dis;

  //compass
  private bool stopbool;
  private bool ballbool;

  //main controlbool
  public bool controlbool;


  // Use this for initialization
  void Start () {
      stopbool = true;
      _point.SetActive(false);
  }
  
  //merely follow.
  public static double RadianToDegree(double rad) 
  { 
    return rad * (180.0 / System.Math.PI); 
  } 

  public static double DegreeToRadian(double deg) 
  { 
    return deg * (System.Math.PI / 180.0); 
  }   

  void OnMouseDown() {
    // On stage 1, any press hides the tutorial, even while control is off.
    if(PlayerPrefs.GetInt("stagenum") == 1){
      _tutorial = this.transform.parent.GetChild(1).GetChild(0).GetChild(4).gameObject;
      _tutorial.SetActive(false);
    }

    if(controlbool == true){
      //mousedown coordinate update
      mousedown = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y)); 
 
      // The ball is expected as the first child at this path; any other object there blocks
      // aiming.
      if(this.transform.parent.GetChild(1).GetChild(0).GetChild(0).name == "ball"){
        _ball = this.transform.parent.GetChild(1).GetChild(0).GetChild(0).gameObject;
        ballbool = true;

        _compass.transform.localPosition = new Vector3(_ball.transform.localPosition.x, _ball.transform.localPosition.y, -0.5f);
        stopbool = false;
        _point.SetActive(true);
        _point.transform.localPosition = new Vector3(mousedown.x, mousedown.y, -0.5f);
        _line.SetActive(true); 
        _line.transform.localPosition = new Vector3(mousedown.x, mousedown.y, -0.5f);
      
        StartCoroutine("lineupdate");
        StartCoroutine("dis_operation");
      } else{
        ballbool = false;
      }
    }
  } 

  //line length and angle control
  public IEnumerator lineupdate(){
      while(true){
          // The line sits at the midpoint: a press at (0,0) and a cursor at (2,1) place it at
          // (1,0.5).
          mx = (mouseup.x+mousedown.x)/2;
          my = (mouseup.y+mousedown.y)/2;
        _line.transform.localPosition = new Vector3((float)mx, (float)my, -0.5f);
        // The check comes after the move, so the loop ends on the first frame after OnMouseUp
        // hides the line.
        if(_line.activeSelf == false){
          break;
        }
        yield return null;
      }
  }

  //dis_operation control degree and disp.
  public IEnumerator dis_operation(){
    while(true){
        mouseup = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y)); 
        
        //degree 
        deg = RadianToDegree(System.Math.Atan2(mouseup.y - mousedown.y, mouseup.x - mousedown.x)); 

        disx = mouseup.x - mousedown.x;
        disy = mouseup.y - mousedown.y;
        // Example: a drag of (1.2,1.6) gives 2, and a drag of (3,4) gives 5, which is capped to 2;
        // both fill the ring completely.
        dis = Mathf.Sqrt((float)disx * (float)disx + (float)disy * (float)disy);

        if(dis > 2){
          dis = 2;
        }      
        
        //progress bar control
        _progress.gameObject.GetComponent<progress>()._circle.fillAmount = (float)dis/2f; 
        // Turning by deg minus 180 makes the compass point opposite the drag, which is the launch
        // direction.
        _compass.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, (float)deg-180f));
        
        
        // OnMouseUp sets stopbool, so the values sampled last are the ones used for the shot.
        if(stopbool == true){
          break;
        }
        yield return null;
    }
  }

//when mouse up, dx and dy bond with ball. progress bar become low.
  void OnMouseUp(){
    if(controlbool == true && this.transform.parent.GetChild(1).GetChild(0).GetChild(0).name == "ball"){
      if(ballbool == true){
        stopbool = true;
        // The direction is negated: a drag toward deg -45 (right and down) gives dx -0.707 and dy
        // 0.707, so the ball goes left and up.
        dy = -System.Math.Sin(DegreeToRadian(deg));
        dx = -System.Math.Cos(DegreeToRadian(deg));
        _ball.GetComponent<ball>().dx = dx;
        _ball.GetComponent<ball>().dy = dy;
        _ball.GetComponent<ball>().dis = dis;
        _ball.GetComponent<ball>().move();
        _compass.transform.localPosition = new Vector3(0f, 0f, 0.5f);
        _point.SetActive(false);
        _line.SetActive(false);
      }
      // A shot is counted on every release while control is on and the ball is in place, even when
      // ballbool is false.
      _shot.GetComponent<UIremainshot>().change();
    }
  }
}
