/*
 * Plays the audioPisadas clip while either movement axis is at least 0.3 in magnitude.
 */
using System;
using UnityEngine;

[Serializable]
public class SonidoPisadas : MonoBehaviour
{
	public AudioClip audioPisadas;
	private float retardoSonido;

	public void Update()
	{

		float x = Input.GetAxis("Horizontal");
		float z = Input.GetAxis("Vertical");

		if(Mathf.Abs(x) >= 0.3f || Mathf.Abs(z) >= 0.3f)
		{
			// retardoSonido blocks a new start until the last clip's length has passed.
			if(!GetComponent<AudioSource>().isPlaying && !(Time.time < retardoSonido))
			{
				GetComponent<AudioSource>().PlayOneShot(audioPisadas);
				retardoSonido = Time.time + audioPisadas.length;
			}

		}
	}
}
