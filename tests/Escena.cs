using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in an empty scene, with nothing saved and no input, and builds what the scene would hold.
public abstract class Escena
{
    protected Escena()
    {
        // Loading clears the objects left by the last test and the leftover physics time.
        SceneManager.LoadScene("Prueba");
        PlayerPrefs.DeleteAll();
        Input.axes.Clear();
    }

    protected static string Cargada => SceneManager.GetActiveScene().name;

    protected static T Crear<T>(string nombre) where T : Component, new() => new GameObject(nombre).AddComponent<T>();

    /// <summary>
    /// Every clip lasts one second, which the timing asserts rely on.
    /// </summary>
    protected static AudioClip Clip(string nombre) => new AudioClip { name = nombre, length = 1 };

    /// <summary>
    /// At the default of 0.25 s, four frames make one second.
    /// </summary>
    protected static void Frames(int cuantos, float segundos = 0.25f)
    {
        for (int i = 0; i < cuantos; i++)
            Host.RunFrame(segundos);
    }
}
