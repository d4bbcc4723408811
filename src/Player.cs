/*
 * Moves a CharacterController with the horizontal and vertical axes, turned into the object's own
 * facing, at 7 units per second scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour
{
    private CharacterController playerController;
    
    
    private Vector3 movement = Vector3.zero;
    
    public virtual void Start() => playerController = GetComponent<CharacterController>();
    
    public virtual void Update()
    {
        movement = new Vector3(Input.GetAxis("Horizontal"),0,Input.GetAxis("Vertical"));

        movement = transform.TransformDirection(movement);

        playerController.Move(movement*Time.deltaTime*7);
    }

    
    public virtual void Main()
    {
    }
}
