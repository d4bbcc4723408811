/*
 * Each frame, moves the object by one hundredth of the horizontal and vertical axis input along
 * its local X and Z.
 */
using UnityEngine;

[System.Serializable]
public class MueveHijo : MonoBehaviour
{
    
    public virtual void Update()
    {
        if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
        {
            var vel1 = Input.GetAxis("Horizontal");
            var vel2 = Input.GetAxis("Vertical");
            transform.Translate(vel1*.01f,0,vel2*.01f);
        }
    }

    
    public virtual void Main()
    {
    }
}
