using UnityEngine;

/// <summary>
/// Shrinks a clickable object to 80% while it is pressed.
/// </summary>
public class UIbuttonmove : MonoBehaviour
{
    float size;
    // Start is called before the first frame update
    void Start()
    {
        // Captures the resting size once, so scale changes made later are lost on release.
        size = transform.localScale.x;
    }

    void OnMouseDown()
    {
        transform.localScale = new Vector3(size * 0.8f, size * 0.8f, 1);
    }

    void OnMouseUp()
    {
        transform.localScale = new Vector3(size, size, 1);
    }

}
