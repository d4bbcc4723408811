/*
 * Waits two seconds after start, then loads the Intro scene. The wait runs as a coroutine, so
 * frames keep updating meanwhile.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

[System.Serializable]
public class BunkerIntro : MonoBehaviour
{
    
    public virtual void Start() => StartCoroutine(Retardo());

    
    
    public virtual IEnumerator Retardo()
    {
        
        yield return new WaitForSeconds(2);//wait 2 seconds
        SceneManager.LoadScene("Intro");//then change scene
        
        
    }

    
    public virtual void Main()
    {
    }
}
