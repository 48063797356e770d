using UnityEngine;

/// <summary>
/// Other scripts write to textmesh directly, so it is only usable after Start has run.
/// </summary>
public class UIshotcount : MonoBehaviour {

  public TextMesh textmesh;

  // Use this for initialization
  void Start () {
    textmesh = this.gameObject.GetComponent<TextMesh>();
  }
}
