/*
 * Plays the hit and time sounds through the AudioSource on its own object, and can stop that
 * source.
 */
using UnityEngine;

[System.Serializable]
public class ManejadorSonidos : MonoBehaviour
{
    public AudioClip sonidoGolpe;
    
    public AudioClip sonidoTiempo;
    
    public virtual void PlayHitSound() => GetComponent<AudioSource>().PlayOneShot(sonidoGolpe);
    
    public virtual void PlayTimeSound()
    {
        // Play sounds whatever clip the source holds, so the clip is set first.
        GetComponent<AudioSource>().clip = sonidoTiempo;
        GetComponent<AudioSource>().Play();
    }
    
    public virtual void Stop() => GetComponent<AudioSource>().Stop();
}
