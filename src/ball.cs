using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the ball, applies gimmick effects on triggers, and handles the goal sequence and the
/// out-of-shots reload.
/// </summary>
public class ball : MonoBehaviour {

  //setting sound
  private AudioSource audiosource;

  //param
  private Rigidbody2D rigid;
  public AudioClip s_ballcol; //sound param
  public AudioClip s_breakblock;
  public AudioClip s_bomb;
  public AudioClip s_blackhole;
  public AudioClip s_speedup;
  public AudioClip s_goal;
  
  public Transform _main; //main and ball shaking use
  public GameObject _goal;
  public GameObject _map;
  public GameObject _remainshot;
  public GameObject _ballcontrol;
  public GameObject _ringcontrol;
  public GameObject _result;

  //mousepos savedata
  public Vector2 ballpos;
  public Vector2 mousedown;
  public Vector2 mouseup;
  public Vector2 bounce;

  //vector sin/cos
  public double deg;
  public double dx;
  public double dy;

  //disp param
  private double disx;
  private double disy;
  public double dis;

  //goal param
  private float goalx;
  private float goaly;
  public float arrowdx;
  public float arrowdy;
  public float rotationz;
  private double goaldeg;
  private double goaldx;
  private double goaldy;

  //ball movement control
  public Vector2 vel;
  public bool ballmovebool;
  public bool goalbool;

  public Vector2 whiteholexy;

  private int stageclearnum; //number of cleared stages
  private float ballrotaz;
  private bool esbool;
  private bool oldesbool;
  private float mainscale; //for ball boundary
  private bool speeddownbool;

  void Start () {
    rigid = this.gameObject.GetComponent<Rigidbody2D>();
    audiosource = this.gameObject.GetComponent<AudioSource>();

    // The respawn point is only read when the parent's third child is named "whitehole"; otherwise
    // it stays at zero.
    if(this.transform.parent.GetChild(2).name == "whitehole"){
      whiteholexy = new Vector2(this.transform.parent.GetChild(2).transform.localPosition.x, this.transform.parent.GetChild(2).transform.localPosition.y);
    }

    // These lookups depend on fixed positions in the scene hierarchy; reordering children breaks
    // them.
    _main = this.transform.parent.parent.parent.parent;
    _map = this.transform.parent.parent.gameObject;
    _remainshot = this.transform.parent.parent.parent.GetChild(7).gameObject;
    _ballcontrol = this.transform.parent.parent.parent.GetChild(4).gameObject;
    _ringcontrol = this.transform.parent.parent.parent.GetChild(8).gameObject;
    _result = _main.GetChild(3).GetChild(1).gameObject;
    mainscale = _main.transform.localScale.x;
    esbool= true;
    oldesbool = true;
    goalbool = false;
    speeddownbool = false;
  }
  
  // Update is called once per frame
  void Update () {
    //check ball velocity.
    vel.x = rigid.velocity.x;
    vel.y = rigid.velocity.y;

    esbool = GlobalMember.Global.esbool;

    if(esbool != oldesbool){
      if(esbool == true){
        audiosource.volume = 0.2f;
      } else {
        audiosource.volume = 0f;
      }
      oldesbool = esbool;
    }
  }

  //when callsed by ballcontrol. Controles Ball launch.
  public void move(){
    // dis is capped at 2 by ballcontrol, so the launch speed is at most 22.
    rigid.velocity = new Vector2((float)dx * (float)dis * 11f , (float)dy * (float)dis * 11f );

    //for ball litte rolling when stopped.
    StartCoroutine("ballspeeddown"); 
  }

  //control the deceleration of ball.
  //besides when it stops, check ball run out of shotnumber.
  public IEnumerator ballspeeddown(){
    speeddownbool = true;
    while(true){
      if(Time.timeScale == 1f){
        // Keeps 98% of the speed each frame, e.g. 22 falls below 1 after about 153 frames.
        rigid.velocity = new Vector2(rigid.velocity.x * 0.98f,rigid.velocity.y * 0.98f);
        ballrotaz += (rigid.velocity.x + rigid.velocity.y) * 3f;
        this.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, ballrotaz));

        //condition for stopping.
        if(System.Math.Abs(rigid.velocity.x) < 1f){
          if(System.Math.Abs(rigid.velocity.y) < 1f){
            rigid.velocity = new Vector2(0f, 0f);
            // A reload only happens when the ball stops outside the goal with no shots left.
            if(goalbool == false && _remainshot.GetComponent<UIremainshot>().remainshotcount == 0){
              _map.GetComponent<Mapmanager>().mapreload(); //this code processes when ball runs out of shotnumber. mapreload using mapmanager.
            }
            // Cleared so an arrow hit can start the deceleration again.
            speeddownbool = false;
            break;
          }
        }
      }

      yield return null;
    }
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

  //detect ball and gimmickblock collision
  void OnTriggerEnter2D (Collider2D other) {
    // After the goal is reached, every later trigger is ignored.
    if(goalbool == false){
      switch(other.name){
        case "goal": //when ball fits to hole
        //goalbool activated and call goalmove routine
        goalbool = true;
        _ballcontrol.GetComponent<ballcontrol>().controlbool = false;
        _goal = other.gameObject;
        goalx = other.transform.localPosition.x;
        goaly = other.transform.localPosition.y;
        rigid.velocity = new Vector2(0f, 0f);
        // Unit direction from the ball to the hole, used to walk the ball in.
        goaldeg = RadianToDegree(System.Math.Atan2(goaly - this.transform.localPosition.y, goalx - this.transform.localPosition.x)); 
        goaldy = System.Math.Sin(DegreeToRadian(goaldeg));
        goaldx = System.Math.Cos(DegreeToRadian(goaldeg));
        // Kept relative to the goal so the ball follows the hole if it moves.
        ballpos.x = this.transform.localPosition.x - _goal.transform.localPosition.x;
        ballpos.y = this.transform.localPosition.y - _goal.transform.localPosition.y; 
        if(GlobalMember.Global.viewnum > 6) {
          _result.GetComponent<Balloonstate>().view();
          GlobalMember.Global.viewnum = 0;
        }
        StartCoroutine("goalmove");
        audiosource.clip = s_goal;
        break;
        
        case "arrow":
        //ball gain velociy with arrow angle.
        rotationz = other.transform.eulerAngles.z;
        arrowdy = (float)System.Math.Sin(DegreeToRadian(rotationz));
        arrowdx = (float)System.Math.Cos(DegreeToRadian(rotationz));
        rigid.velocity = new Vector2(rigid.velocity.x + arrowdx * 7f, rigid.velocity.y + arrowdy * 7f);
        // Avoids two deceleration loops running at once, which would slow the ball twice as fast.
        if(speeddownbool == false){
          StartCoroutine("ballspeeddown");
        }
        audiosource.clip = s_speedup;
        break;

        case "blackhole":
        //ball back to origin hole.
        this.transform.localPosition=new Vector3(whiteholexy.x,whiteholexy.y, -0.3f);
        audiosource.clip = s_blackhole;
        break;

        case "breakblock":
        //if hit for the last time, break pieces apart
        //else, show breaked chunk.
        if(other.GetComponent<breakblock>().colnum == 1){
          other.GetComponent<breakblock>().colnum -= 1;

          for(int i=0; i<4; i++){
            other.transform.GetChild(i).gameObject.GetComponent<breakpiece>().go();
          }
        } else {
          other.transform.GetChild(4).gameObject.SetActive(false);
        }
        audiosource.clip = s_breakblock;
        break;

        case "bomb":
        // A bomb only reloads the map in gamestate 2.
        if(GlobalMember.Global.gamestate == 2){
          _map.GetComponent<Mapmanager>().mapreload();
        }
        audiosource.clip = s_bomb;
        break;

      }

      if(other.name != "4_ballcontrol"){
        audiosource.Play();
      }
      
    }
  } 


   //when ball collide another free collider
   void OnCollisionEnter2D(Collision2D coll)
   {  
     //call ring expand routine
     if (coll.gameObject.transform.name != "bomb" && coll.gameObject.transform.name != "blackhole" && coll.gameObject.transform.name != "4_ballcontrol" ){
       _ringcontrol.GetComponent<ringcontrol>().ballxy = new Vector2(this.transform.localPosition.x, this.transform.localPosition.y);
       _ringcontrol.GetComponent<ringcontrol>().ringselect();
       audiosource.clip = s_ballcol;
     } else if(coll.gameObject.transform.name != "boxcollider") {
       audiosource.clip = s_breakblock;
     }

     //call main small operation routine
     if(coll.gameObject.transform.name != "boxcollider"){
       StartCoroutine("mainmove");
     }
     if(coll.gameObject.transform.parent.name == "ending"){
      coll.gameObject.GetComponent<ending>().textbreak();
     }
     audiosource.Play();
   }

   //when ball collide sometimgs, this brings change main size.
   //when mainsize get smaller and bigger, then image shapes differently.
   public IEnumerator mainmove(){
     // Grows the main view by 0.85% for one frame as a shake on impact.
     _main.transform.localScale = new Vector3(mainscale * 1.0085f, mainscale * 1.0085f, mainscale);
     yield return null;
     _main.transform.localScale = new Vector3(mainscale, mainscale, mainscale);
   }

   //when ball go into hole, goalbool activated. ball fit into hole.
   //besides, this fuction increase number of cleared stages.
   public IEnumerator goalmove(){

     //intentionally stopped.
     rigid.velocity = new Vector2(0f, 0f);
     while(true){
       ballpos.x += (float)goaldx*0.01f;
       ballpos.y += (float)goaldy*0.01f;
            
       this.transform.localPosition=new Vector3(ballpos.x + _goal.transform.localPosition.x, ballpos.y + _goal.transform.localPosition.y, -0.3f);

      goalx = _goal.transform.localPosition.x;
      goaly = _goal.transform.localPosition.y;

      if(System.Math.Abs(this.transform.localPosition.x - goalx) < 0.02f){ 
        if(System.Math.Abs(this.transform.localPosition.y - goaly) < 0.02f){ 
          this.transform.parent = _goal.transform;
          _remainshot.GetComponent<UIremainshot>().starnumpass();
          GlobalMember.Global.balloonstate = 1;
          // The clear count only rises when this stage number is beyond it, so replaying older
          // stages does not add to it.
          if(PlayerPrefs.GetInt("stagenum") > PlayerPrefs.GetInt("stageclearnum")){
            stageclearnum = PlayerPrefs.GetInt("stageclearnum");
            stageclearnum++;
            PlayerPrefs.SetInt ("stageclearnum", stageclearnum);
          }
          break;
        }
      }
      
    yield return null;
    }
  }

  public IEnumerator goalstop(){
    while(true){
      if(System.Math.Abs(this.transform.localPosition.x - goalx) <0.02f){ 
        if(System.Math.Abs(this.transform.localPosition.y - goaly) < 0.02f){ 
          rigid.velocity = new Vector2(0f, 0f);
          break;
        }
      }
      yield return null;
    }
  }
}
