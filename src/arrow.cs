/*
 * Declares a component whose Awake and Start do nothing.
 */
using UnityEngine;

public class arrow : MonoBehaviour
{

    void Awake()
    {
    }

    void Start()
    {
    }
}
