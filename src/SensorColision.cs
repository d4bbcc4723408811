/*
 * Each frame casts a ray up to 22 units downward and reacts to the tag of the collider it hits:
 * "Acido" shrinks escala, and pencil's z scale with it, until the GameOver scene loads, "Bola"
 * grows it, and "Final" loads Win. After any hit, caja moves to the hit point; with no hit, this
 * object's x and z snap back to caja's.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class SensorColision : MonoBehaviour
{
	private Vector3 rayo;
	private RaycastHit hitRayo;
	public GameObject caja;
	public GameObject humo;
	public AudioClip audioPisadas;
	private float retardoSonido;
	public GameObject pencil;
	public float escala;

    public void Start()
    {
		// The direction is computed once, so later rotation does not turn the ray, and escala
		// restarts at 10, overriding any inspector value.
		rayo = transform.TransformDirection(Vector3.down);	
        escala = 10;   
    }

	public void Update()
	{
		Debug.DrawRay (transform.position, rayo * 22, Color.white);

		if (Physics.Raycast(transform.position, rayo, out hitRayo , 22)) {

			if(hitRayo.collider.gameObject.tag == "Tierra"){
				pencil.GetComponent<Renderer>().material.color = Color.green;
				humo.gameObject.SetActive(false);
			}
			else if(hitRayo.collider.gameObject.tag == "Acido"){
				humo.gameObject.SetActive(true);
				pencil.GetComponent<Renderer>().material.color = Color.red;
				// This loses 3 per second, so from 10 the pencil reaches 0 after about 3.3 seconds
				// spent over acid.
				escala -= 3*Time.deltaTime;
				pencil.transform.localScale = new Vector3(pencil.transform.localScale.x,pencil.transform.localScale.y,escala);

				if(escala <= 0.0f)
                SceneManager.LoadScene("GameOver");

				if(!GetComponent<AudioSource>().isPlaying && !(Time.time < retardoSonido))
				{
					GetComponent<AudioSource>().PlayOneShot(audioPisadas);
					retardoSonido = Time.time + audioPisadas.length;
				}
				
			}
			else if(hitRayo.collider.gameObject.tag == "Bola"){
				GetComponent<Renderer>().material.color = Color.blue;
				escala+=3;
				pencil.transform.localScale = new Vector3(pencil.transform.localScale.x,pencil.transform.localScale.y,escala);
				// Removing the ball stops the +3 from repeating on later frames.
				Destroy(hitRayo.collider.gameObject);
			}
			else if(hitRayo.collider.gameObject.tag == "Final"){
				GetComponent<Renderer>().material.color = Color.white;
				SceneManager.LoadScene("Win");
			}
		
			caja.transform.position = new Vector3(transform.position.x,transform.position.y - hitRayo.distance, transform.position.z);

		} else {

			// caja was last placed under a hit, so this returns the object over ground it has
			// already touched.
			transform.position = new Vector3(caja.transform.position.x,transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x,transform.position.y, caja.transform.position.z);

		}
	}
}
