using UnityEngine;

public class screen : MonoBehaviour
{
	// Use this for initialization
	void Start() {
		 // Forces a full-screen 720 by 1280 portrait resolution every time this starts.
		 Screen.SetResolution(720,1280,true);
	}
}
