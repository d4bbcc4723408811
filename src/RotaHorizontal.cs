/*
 * Spins the object 0.3 degrees about its local Y axis every frame.
 */
using UnityEngine;

[System.Serializable]
public class RotaHorizontal : MonoBehaviour
{
    
    public virtual void Update() => transform.Rotate(0,0.3f,0);

    
    public virtual void Main()
    {
    }
}
