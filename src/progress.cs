using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Caches the Image on this object in _circle at start.
/// </summary>
public class progress : MonoBehaviour
{

    public Image _circle;
    // Start is called before the first frame update
    void Start()
    {
        _circle = gameObject.GetComponent<Image>();
    }
}
