/*
 * Checks darts that stick to bones and are knocked off with a hit sound, and the beat timer that
 * plays the clip chosen in PlayerPrefs, drives Letra's animation, shows letters and then loads
 * Salir. The hit sound is read from the AudioSource on MainCameraMediador, which holds
 * ManejadorSonidos. The timer is followed through its played clips, the Animator's numero and the
 * loaded scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SonidosTests : Escena
{
    static ColisionDardo Dardo(string nombre)
    {
        var dardo = new GameObject(nombre);
        dardo.AddComponent<SphereCollider>();
        // AddForce does nothing on a kinematic body here, so the upward velocity checked below
        // needs either the body freed or its velocity set directly.
        dardo.AddComponent<Rigidbody>().isKinematic = true;
        return dardo.AddComponent<ColisionDardo>();
    }

    [Fact]
    public void DartsStickToBonesAndAreKnockedOffWithTheHitSound()
    {
        var camara = new GameObject("MainCameraMediador");
        var oido = camara.AddComponent<AudioSource>();
        camara.AddComponent<ManejadorSonidos>().sonidoGolpe = Clip("golpe");
        var pegado = Dardo("Pegado");
        Dardo("Suelto");
        var plasma = Dardo("Plasma");
        var desprendido = Dardo("Desprendido");
        Frames(1);
        var hueso = Nivel.Caja("Hueso", "Bone", Vector3.zero);
        foreach (var dardo in new[] { pegado, plasma, desprendido })
            dardo.OnTriggerEnter(hueso);
        Assert.Equal("Cell", pegado.gameObject.tag);
        Assert.Same(hueso.transform, pegado.transform.parent);
        // Five frames are 1.25 s: the dart that hit nothing is gone and the stuck one remains.
        Frames(5);
        Assert.Null(GameObject.Find("Suelto"));
        Assert.NotNull(GameObject.Find("Pegado"));

        pegado.OnTriggerEnter(Nivel.Caja("Bala", "Bala", Vector3.zero));
        Assert.Null(GameObject.Find("Bala"));
        plasma.OnTriggerEnter(Nivel.Caja("Rayo", "Plasma", Vector3.zero));
        Assert.NotNull(GameObject.Find("Rayo"));
        Assert.Equal(new[] { "golpe", "golpe" }, oido.played.Select(c => c.name));
        desprendido.Desprende();
        foreach (var dardo in new[] { pegado, plasma, desprendido })
        {
            Assert.Null(dardo.transform.parent);
            Assert.False(dardo.GetComponent<SphereCollider>().enabled);
            Assert.True(dardo.GetComponent<Rigidbody>().velocity.y > 0);
        }
        Frames(5);
        Assert.Null(GameObject.Find("Pegado"));
        Assert.NotNull(GameObject.Find("Desprendido"));
    }

    [Fact]
    public void BeatTimerPlaysTheChosenBeatAndShowsALetterEveryEightBeats()
    {
        PlayerPrefs.SetInt("tiempo", 10);
        PlayerPrefs.SetInt("audio", 3);
        var segundero = Crear<SegunderoUItext>("Segundero");
        var audio = segundero.gameObject.AddComponent<AudioSource>();
        segundero.sonidoUno = Clip("uno");
        segundero.sonidoDos = Clip("dos");
        segundero.sonidoTres = Clip("tres");
        segundero.sonidoCuatro = Clip("cuatro");
        segundero.segundosText = Crear<Text>("Letra en pantalla");
        segundero.letra = new GameObject("Letra");
        var animador = segundero.letra.AddComponent<Animator>();
        segundero.letra.AddComponent<Letra>();
        // The first one-second frame plays nothing; the second plays the clip chosen by audio 3.
        Frames(1, 1);
        Assert.Empty(audio.played);
        Frames(1, 1);
        Assert.Equal("tres", audio.played.Single().name);
        Assert.Equal(1, animador.GetInteger("numero"));
        Frames(7, 2);
        Assert.Equal("A", segundero.segundosText.text);
        Assert.Equal(0, animador.GetInteger("numero"));
        // 200 frames are 25 steps of eight, taking the letter from A to Z, and eight more wrap it
        // to A.
        Frames(200, 2);
        Assert.Equal("Z", segundero.segundosText.text);
        Frames(8, 2);
        Assert.Equal("A", segundero.segundosText.text);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // Quit runs OnApplicationQuit on every active script, and that is expected to restore the
        // system setting.
        Application.Quit();
        Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
        // Game time so far is 432 s; 83 more two-second frames make 598 s and keep Prueba, and one
        // more frame, at 600 s, loads Salir.
        Frames(83, 2);
        Assert.Equal("Prueba", Cargada);
        Frames(1, 2);
        Assert.Equal("Salir", Cargada);
    }
}
