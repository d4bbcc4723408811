/*
 * On collision, loads the Winner scene if the other object is named Meta, or Game Over if it is
 * named Muerte. Other collisions do nothing.
 */
using UnityEngine;

[System.Serializable]
public class c : MonoBehaviour
{
    
    public virtual void OnCollisionEnter(Collision colisionador)
    {
        if (colisionador.gameObject.name == "Meta")
        {
            Application.LoadLevel("Winner");
        }
        else
        {
            if (colisionador.gameObject.name == "Muerte")
            {
                Application.LoadLevel("Game Over");
            }
        }
    }

    
    public virtual void Main()
    {
    }
}
