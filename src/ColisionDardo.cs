/*
 * Controls a dart that sticks to the first "Bone" it touches and falls away when a "Bala" or
 * "Plasma" object hits it. Start clears the flags, finds the camera object that plays the hit
 * sound, and starts Retardo. Retardo waits one second, then destroys the dart if it has not stuck
 * to a bone, or retags it "Cell" if it has. Once the dart has stuck, it comes loose either from a
 * hit in OnTriggerEnter or from a call to Desprende.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColisionDardo : MonoBehaviour
{
    public bool activa;
    public bool hit;
    /// <summary>
    /// Found by name in Start and used only to send PlayHitSound when a dart is hit.
    /// </summary>
    GameObject camara;
    
    public virtual void Start()
    {
        activa = false;
        hit = false;
        camara = GameObject.Find("MainCameraMediador");
        // This gives the dart a one-second window to reach a Bone before Retardo removes it.
        StartCoroutine(Retardo());
    }

    
    public virtual void Autodestruye() => Destroy(gameObject);
    
    public virtual void OnTriggerEnter(Collider colObj)
    {
        
        // The !activa check lets only the first Bone contact attach the dart; a later Bone contact
        // falls into the else branch and matches neither tag.
        if (colObj.gameObject.tag == "Bone" && (!activa))
        {
            activa = true;
            transform.gameObject.tag = "Cell";
            // Parenting to the bone makes the dart move with it.
            transform.parent = colObj.gameObject.transform;
        }
        else
        {
            if (colObj.gameObject.tag == "Bala")
            {
                hit = true;
                camara.SendMessage("PlayHitSound");
                transform.parent = null;
                // Disabling the collider stops further triggers while the dart flies off.
                SphereCollider sphereCollider = transform.GetComponent<SphereCollider>();
                sphereCollider.enabled = false;
                Rigidbody rigidbody = transform.GetComponent<Rigidbody>();
                // The body must be non-kinematic for AddForce to move it.
                rigidbody.isKinematic = false;
                rigidbody.AddForce(new Vector3(0,900,1800));
                // The one-second delay lets the pushed dart be seen flying before it is removed.
                Destroy(gameObject,1);
                Destroy(colObj.gameObject);//destruye la bala
            }
            else
            {
                // Same release as for Bala, except that the plasma object is left in place.
                if (colObj.gameObject.tag == "Plasma")
                {
                    hit = true;
                    camara.SendMessage("PlayHitSound");
                    transform.parent = null;
                    SphereCollider sphereCollider = transform.GetComponent<SphereCollider>();
                    sphereCollider.enabled = false;
                    Rigidbody rigidbody = transform.GetComponent<Rigidbody>();
                    rigidbody.isKinematic = false;
                    rigidbody.AddForce(new Vector3(0,900,1800));
                    Destroy(gameObject,1);
                }
            }
        }
        
    }

    
    public virtual IEnumerator Retardo()
    {
        yield return new WaitForSeconds(1);
        if ((!activa))
        {
            Destroy(gameObject);
        }
        else
        {
            transform.gameObject.tag = "Cell";
        }
        
        
        
    }

    
    public virtual void Desprende()
    {
        transform.parent = null;
        SphereCollider sphereCollider = transform.GetComponent<SphereCollider>();
        sphereCollider.enabled = false;
        Rigidbody rigidbody = transform.GetComponent<Rigidbody>();
        rigidbody.isKinematic = false;
        // With integer arguments the upper bound is exclusive, so rx is 1 to 899; for example rx =
        // 100 gives a force of (100, 1600, 100).
        int rx = Random.Range(1,900);
        rigidbody.AddForce(new Vector3(rx,rx+1500,rx));
        Destroy(gameObject,10);
    }

    
    public virtual void Main()
    {
    }
}
