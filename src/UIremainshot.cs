/*
 * Tracks the shot budget for the current stage and turns the shots left into a one-to-three star
 * rating. Start must run first so that textmesh and the Tshot table are ready. Totalshot reads the
 * stage number from PlayerPrefs, sets the budget to that stage's table entry plus four and turns
 * ball control on. change is called once per released shot: it lowers the count, updates this
 * text, the used-shot text on _shotcount and the shadow child, and works out starnum again.
 * starnumpass gives starnum to the result display and saves it only when it beats the stored best.
 */
using UnityEngine;

public class UIremainshot : MonoBehaviour {

  private TextMesh textmesh;

  public GameObject _shotcount;
  public GameObject _star;
  public GameObject _ballcontrol;

  private int Totalshotcount;
  public int remainshotcount;
  public int shotcount;
  private int starnum;
  /// <summary>
  /// Only entries 1 to 100 are filled by init, so entry 0 keeps the default 0 and a stage number of
  /// 0 gives a budget of four.
  /// </summary>
  private int[] Tshot = new int[101];


  // Use this for initialization
  void Start () {
    textmesh = this.gameObject.GetComponent<TextMesh>();

    init();
  }

  /// <summary>
  /// Fills the table once from Start; Totalshot adds four to the entry for the current stage.
  /// </summary>
  private void init(){
    Tshot[1] = 1;
    Tshot[2] = 2;
    Tshot[3] = 3;
    Tshot[4] = 2;
    Tshot[5] = 2;
    Tshot[6] = 2;
    Tshot[7] = 1;
    Tshot[8] = 3;
    Tshot[9] = 1;
    Tshot[10] = 2;
    Tshot[11] = 2;
    Tshot[12] = 1;
    Tshot[13] = 3;
    Tshot[14] = 2;
    Tshot[15] = 1;
    Tshot[16] = 1;
    Tshot[17] = 1;
    Tshot[18] = 3;
    Tshot[19] = 1;
    Tshot[20] = 3;
    Tshot[21] = 2;
    Tshot[22] = 1;
    Tshot[23] = 2;
    Tshot[24] = 1;
    Tshot[25] = 3;
    Tshot[26] = 3;
    Tshot[27] = 2;
    Tshot[28] = 3;
    Tshot[29] = 3;
    Tshot[30] = 2;
    Tshot[31] = 2;
    Tshot[32] = 1;
    Tshot[33] = 2;
    Tshot[34] = 3;
    Tshot[35] = 2;
    Tshot[36] = 3;
    Tshot[37] = 4;
    Tshot[38] = 3;
    Tshot[39] = 2;
    Tshot[40] = 1;
    Tshot[41] = 3;
    Tshot[42] = 2;
    Tshot[43] = 2;
    Tshot[44] = 3;
    Tshot[45] = 5;
    Tshot[46] = 2;
    Tshot[47] = 1;
    Tshot[48] = 1;
    Tshot[49] = 3;
    Tshot[50] = 2;
    Tshot[51] = 1;
    Tshot[52] = 1;
    Tshot[53] = 2;
    Tshot[54] = 7;
    Tshot[55] = 2;
    Tshot[56] = 1;
    Tshot[57] = 1;
    Tshot[58] = 1;
    Tshot[59] = 3;
    Tshot[60] = 1;
    Tshot[61] = 3;
    Tshot[62] = 1;
    Tshot[63] = 4;
    Tshot[64] = 1;
    Tshot[65] = 2;
    Tshot[66] = 4;
    Tshot[67] = 2;
    Tshot[68] = 2;
    Tshot[69] = 2;
    Tshot[70] = 2;
    Tshot[71] = 6;
    Tshot[72] = 4;
    Tshot[73] = 1;
    Tshot[74] = 3;
    Tshot[75] = 3;
    Tshot[76] = 2;
    Tshot[77] = 3;
    Tshot[78] = 3;
    Tshot[79] = 3;
    Tshot[80] = 2;
    Tshot[81] = 3;
    Tshot[82] = 3;
    Tshot[83] = 2;
    Tshot[84] = 2;
    Tshot[85] = 1;
    Tshot[86] = 2;
    Tshot[87] = 3;
    Tshot[88] = 2;
    Tshot[89] = 4;
    Tshot[90] = 2;
    Tshot[91] = 2;
    Tshot[92] = 4;
    Tshot[93] = 3;
    Tshot[94] = 3;
    Tshot[95] = 4;
    Tshot[96] = 1;
    Tshot[97] = 2;
    Tshot[98] = 2;
    Tshot[99] = 5;
    Tshot[100] = 9;

  }

  public void Totalshot(){
    // Example: for stage 3 the entry is 3, so the budget and the starting display are both 7.
    Totalshotcount = Tshot[PlayerPrefs.GetInt("stagenum")] + 4; //Tshot[mapnum]: number of minimal shot needed to go goal.
    
    remainshotcount = Totalshotcount;
    
    textmesh.text = string.Format("{0}",remainshotcount );

    // Shooting stays enabled until change brings the count to zero.
    _ballcontrol.GetComponent<ballcontrol>().controlbool = true;

    // Child 0 gets the same number, and its change recolours it by the current theme.
    this.transform.GetChild(0).gameObject.GetComponent<shotcountshadow>().shotcount = remainshotcount;
    this.transform.GetChild(0).gameObject.GetComponent<shotcountshadow>().change();
  }

  //when called at ballcontrol.cs, one shot is used.
  public void change(){
    // The count stops at zero because ballcontrol only calls change while controlbool is true, and
    // controlbool is cleared below at zero.
    remainshotcount -= 1;

    if(remainshotcount == 0){
      _ballcontrol.GetComponent<ballcontrol>().controlbool = false;
    }
     
    textmesh.text = string.Format("{0}",remainshotcount );

    // Shots used so far, shown on the separate counter object.
    shotcount = Totalshotcount - remainshotcount;
    _shotcount.GetComponent<UIshotcount>().textmesh.text = string.Format("{0}", shotcount);

    
    this.transform.GetChild(0).gameObject.GetComponent<shotcountshadow>().shotcount = remainshotcount;
    this.transform.GetChild(0).gameObject.GetComponent<shotcountshadow>().change();

    //basically, compares a given minimal shotnumber(Tshot[mapnum] + 4) with remained shotnumber.
    if(Totalshotcount - shotcount >= 4){
      starnum = 3;
    } else if(Totalshotcount - shotcount == 3){
      starnum = 2;
    } else {
      starnum = 1;
    }
  }
  
  //when ball go to goal, called by ball.cs. star component set.
  public void starnumpass(){
    _star.GetComponent<UIresultstar>().starnum = starnum;
    _star.GetComponent<UIresultstar>().star();
    // A key that was never saved reads as 0, so the first clear always stores its rating. After
    // that the stored value only ever rises.
    if(PlayerPrefs.GetInt("stagestar_" + PlayerPrefs.GetInt("stagenum")) < starnum){
      PlayerPrefs.SetInt ("stagestar_" + PlayerPrefs.GetInt("stagenum"), starnum);
    }
  }
}
