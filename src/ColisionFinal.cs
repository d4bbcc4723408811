/*
 * When this trigger meets an object tagged Final, it has GameBrain store the level as won through
 * Grabar, then loads Win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class ColisionFinal : MonoBehaviour
{
    public GameObject explotaBola;
    GameObject newExplota;
    GameObject gameBrain;
    /// <summary>
    /// Found once by name; if no object is named GameBrain, this stays null.
    /// </summary>
    public virtual void Start() => gameBrain = GameObject.Find("GameBrain");
    
    
    public virtual void OnTriggerEnter(Collider colObj)
    {
        
        
        
        if (colObj.gameObject.tag == "Final")
        {
            // Sent before the scene load, so the win is saved first.
            gameBrain.SendMessage("Grabar");
            print("mando mensaje");
            SceneManager.LoadScene("Win");
        }
    }

    
    public virtual void Main()
    {
    }
}
