using UnityEngine;

/// <summary>
/// An empty behaviour with no fields, so attaching it changes nothing in the scene.
/// </summary>
public class es : MonoBehaviour
{
	// Use this for initialization
	void Start() {
		
	}
	
	// Update is called once per frame
	void Update() {
		
	}
}
