using UnityEngine;

/// <summary>
/// Background sound volume follows the global flag, set only when it changes.
/// </summary>
public class bs : MonoBehaviour {

  private AudioSource audiosource;
  private bool bsbool;
  private bool oldbsbool;

	// Use this for initialization
	void Start () {
    audiosource = this.gameObject.GetComponent<AudioSource>();
    bsbool = true;  
    // Starts different from the flag so the first Update always applies the volume.
    oldbsbool= !GlobalMember.Global.bsbool;
  }
  
  // Update is called once per frame
  void Update () {
    bsbool = GlobalMember.Global.bsbool;

    if(bsbool != oldbsbool){
      if(bsbool == true){
        audiosource.volume = 1f;
      } else {
        audiosource.volume = 0f;
      }
      oldbsbool = bsbool;
    }
  }
}
