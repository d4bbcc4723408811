/*
 * Moves a rigidbody character relative to the camera and lets it jump only while it is touching
 * something. Collisions set aterrizado and parent the character to whatever it touched, so a
 * moving object carries it along. Update records a space press, and the next FixedUpdate uses it
 * and then clears it. On the ground, FixedUpdate steers by velocity changes clamped per axis. In
 * the air, it moves the transform directly.
 */
using UnityEngine;

[System.Serializable]
public class FirstPersonJalbeZo : MonoBehaviour
{
    public float velocidad = 8.0f;
    public Transform cam;
    public float potenciaSalto;
    
    /// <summary>
    /// Ground steering is applied only while the total speed is below this value.
    /// </summary>
    int maxVelocidad = 7;
    
    /// <summary>
    /// Largest velocity change on x and on z in one physics step.
    /// </summary>
    int cambioVelocidad = 10;
    
    public AudioClip sonidoGolpeSalto;
    
    public AudioClip sonidoSalto;
    
    public bool aterrizado;
    
    bool saltoPedido;
    
    public virtual void Awake()
    {
        // Frozen rotation keeps collisions from tipping the body over.
        GetComponent<Rigidbody> ().freezeRotation = true;
        aterrizado = false;
    }

    public virtual void OnCollisionEnter(Collision colisionador)
    {
        // Any collision counts as landing, including a side contact.
        aterrizado = true;
        transform.parent = colisionador.transform;
        GetComponent<AudioSource>().PlayOneShot(sonidoGolpeSalto);
        // Zeroing the velocity on contact removes the speed left over from a fall or a jump.
        GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    public virtual void OnCollisionExit(Collision collisionInfo)
    {
        // Leaving any one collider clears the flag, even if another contact remains.
        aterrizado = false;
        transform.parent = null;
    }
    
    //La tecla solo vale un fotograma: se guarda para el siguiente paso de fisica
    public virtual void Update()
    {
        if (Input.GetKeyDown("space"))
            saltoPedido = true;
    }
    
    public virtual void FixedUpdate()
    {
        Vector3 movimientoCaracter = new Vector3(Input.GetAxis("Horizontal"),0,Input.GetAxis("Vertical"));
        // Uses the camera's axes, so with a tilted camera the vector can have a y part; the ground
        // branch zeroes it later.
        movimientoCaracter = cam.transform.TransformDirection(movimientoCaracter);

        //Aplicar las fuerzas y direccion del salto
        if(saltoPedido&&aterrizado)
        {
            
            
            // Clearing the velocity first makes every jump start from the same state.
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<AudioSource>().PlayOneShot(sonidoSalto);
            transform.parent = null;

            movimientoCaracter.y = potenciaSalto;
            // VelocityChange ignores mass, so potenciaSalto is the upward speed gained directly.
            GetComponent<Rigidbody>().AddForce(0, movimientoCaracter.y, 0, ForceMode.VelocityChange);
        }
        saltoPedido = false;
        
        // For example, a speed of 8 is at or above the limit of 7, so no steering is added that
        // step.
        if (GetComponent<Rigidbody>().velocity.magnitude < maxVelocidad && aterrizado)
        {
            movimientoCaracter *= velocidad;
            //obtener la velocidad del personaje
            var velocity = GetComponent<Rigidbody>().velocity;

            var deltaVelocity = movimientoCaracter - velocity;
            // For example, a target x of 8 and a current x of -5 give 13, which is clamped to 10.
            deltaVelocity.x = Mathf.Clamp(deltaVelocity.x, -cambioVelocidad, cambioVelocidad);
            deltaVelocity.z = Mathf.Clamp(deltaVelocity.z, -cambioVelocidad, cambioVelocidad);
            deltaVelocity.y = 0;

            GetComponent<Rigidbody>().AddForce(deltaVelocity, ForceMode.VelocityChange);

        }

        if (!aterrizado)
        {
            // In the air the transform is moved by 0.2 of the input on each physics step, outside
            // the rigidbody.
            transform.Translate(movimientoCaracter.x*.2f, 0, movimientoCaracter.z*.2f);
        }
        
        
    }

    
    public virtual void Main()
    {
    }
}
