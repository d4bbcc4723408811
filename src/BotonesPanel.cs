/*
 * Handlers for UI buttons that each load a scene by name or quit the app. GoToIntro also resets
 * the "MisionCompletada" flag to 0 and logs it. GoToMeltAway adds its number to the scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



[System.Serializable]
public class BotonesPanel : MonoBehaviour
{
    
    public virtual void GoToHistoria() => SceneManager.LoadScene("Historia");
    
    public virtual void GoToIntro()
    {
        SceneManager.LoadScene("Intro");
        // The scene switch takes effect in a later frame, so this reset and the log below still
        // run in this call.
        PlayerPrefs.SetInt("MisionCompletada", 0);
        print(PlayerPrefs.GetInt("MisionCompletada") + "cargada");
        
    }
    
    public virtual void GoToFinal() => SceneManager.LoadScene("Final");
    
    public virtual void GoToMisiones() => SceneManager.LoadScene("Misiones");
    
    public virtual void GoToNiveles() => SceneManager.LoadScene("Niveles");
    
    /// <summary>
    /// For example, n = 3 loads the scene named MeltAway3.
    /// </summary>
    public virtual void GoToMeltAway(int n) => SceneManager.LoadScene("MeltAway" + n);
    
    public virtual void GoToCinematica() => SceneManager.LoadScene("Cinematica");
    
    public virtual void GoToQuit() => Application.Quit();
    
    public virtual void Main()
    {
    }
}
