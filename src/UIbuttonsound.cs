using UnityEngine;

/// <summary>
/// Plays the click sound only while the global esbool flag is on.
/// </summary>
public class UIbuttonsound : MonoBehaviour
{
    AudioSource audiosource;

    // Start is called before the first frame update
    void Start()
    {
        audiosource = gameObject.GetComponent<AudioSource>();
    }

    void OnMouseDown()
    {
        if (GlobalMember.Global.esbool)
        {
            audiosource.Play();
        }
    }

}
