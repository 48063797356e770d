/*
 * Spins the object about Z every frame. An object named blackhole turns +3 degrees per frame,
 * whitehole turns -3, and any other object turns by its speed field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rotation : MonoBehaviour
{
    private float z;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        z = 0f;
        StartCoroutine("rota");
    }

    public IEnumerator rota()
    {
        while (true)
        {
            if (transform.name == "blackhole")
            {
                z += 3;
            }
            else if(transform.name == "whitehole")
            {
                z -= 3;
            }
            else
            {
                z += speed;
            }

            // The step is per frame, not per second, so the spin rate follows the frame rate.
            transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, z));
            yield return null;
        }
    }

}
