/*
 * Holds a public colnum that Start sets to 1; Update does nothing.
 */
using UnityEngine;

public class breakblock : MonoBehaviour
{

    public int colnum;

    private void Start()
    {
        colnum = 1;
    }

    private void Update()
    {

    }


}
