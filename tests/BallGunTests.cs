/*
 * Drives PlayerBallGun in a level from Nivel.Construir through shooting until the ammo is gone,
 * the countdown and its warning, pickups and saved checkpoints, and losing or winning on contact.
 * Contacts are made by calling OnTriggerEnter by hand, and each scene load is read back through
 * Cargada.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BallGunTests : Escena
{
    /// <summary>
    /// GameObject.Find skips inactive or removed objects, so a name no longer in the scene ends in
    /// a null reference here.
    /// </summary>
    static void Tocar(PlayerBallGun arma, string nombre) => arma.OnTriggerEnter(GameObject.Find(nombre).GetComponent<Collider>());

    [Fact]
    public void ClickShootsABombWhileThereIsAmmo()
    {
        var arma = Nivel.Construir();
        Frames(1);
        // The click is set between frames because Host clears pressed buttons at the end of each
        // frame.
        Input.mouseButtonsDown.Add(0);
        Frames(1);
        Assert.Equal(29, arma.ammo);
        Assert.Equal("29", arma.ammoText.text);
        var bomba = GameObject.Find("Bomba(Clone)");
        Assert.Equal(arma.sight.transform.position, bomba.transform.position);
        Assert.True(bomba.GetComponent<Rigidbody>().velocity.z > 0);
        Frames(12);
        Assert.Null(GameObject.Find("Bomba(Clone)"));
        arma.ammo = 0;
        Input.mouseButtonsDown.Add(0);
        Frames(1);
        Assert.Equal(new[] { "disparo", "sin municion" }, arma.GetComponent<AudioSource>().played.Select(c => c.name));
    }

    [Fact]
    public void TimeRunsOutWithAWarningAndATimePickup()
    {
        var arma = Nivel.Construir();
        var aviso = GameObject.Find("ManejadorSonidos").GetComponent<AudioSource>();
        // With one-second frames the clock shows 11 after 19 frames and 10 after 20, and the
        // warning is expected to start only at 10.
        Frames(19, 1);
        Assert.Equal("Time: 11", arma.tiempoText.text);
        Assert.Equal(55, arma.tiempoText.fontSize);
        Assert.False(aviso.isPlaying);
        Frames(1, 1);
        Assert.Equal("Time: 10", arma.tiempoText.text);
        Assert.Equal(Color.red, arma.tiempoText.color);
        Assert.Equal(100, arma.tiempoText.fontSize);
        Assert.True(aviso.isPlaying);
        Assert.Equal("tiempo", aviso.clip.name);
        arma.OnTriggerEnter(Nivel.Caja("Reloj", "tiempo", Vector3.zero));
        Assert.False(aviso.isPlaying);
        Assert.Equal(Color.white, arma.tiempoText.color);
        // One frame after the pickup the clock reads 39, so 38 more frames leave one second and
        // the next frame loads GameOver.
        Frames(1, 1);
        Assert.Equal("Time: 39", arma.tiempoText.text);
        Frames(38, 1);
        Assert.Equal("Prueba", Cargada);
        Frames(1, 1);
        Assert.Equal("GameOver", Cargada);
    }

    [Fact]
    public void PickupsGiveAmmoAndCheckpointsAreWhereTheNextStartBegins()
    {
        var arma = Nivel.Construir();
        Frames(1);
        Tocar(arma, "Caja de municion");
        // The first test reads 29 after one shot, so a fresh gun holds 30 and the box is expected
        // to add 10.
        Assert.Equal("40", arma.ammoText.text);
        Assert.Null(GameObject.Find("Caja de municion"));
        Tocar(arma, "L1");
        Assert.Equal(1, PlayerPrefs.GetInt("Nivel"));
        Assert.Null(GameObject.Find("L1"));
        SceneManager.LoadScene("Nivel1");
        // LoadScene removed every object but kept PlayerPrefs, so the rebuilt level reads the
        // saved checkpoint.
        arma = Nivel.Construir();
        Frames(1);
        Assert.Equal(new Vector3(0, 5, 17), arma.padre.transform.position);
    }

    [Fact]
    public void RedBallLosesThroughTheGameBrainAndTheGoalWins()
    {
        var arma = Nivel.Construir();
        Frames(1);
        arma.OnTriggerEnter(Nivel.Caja("Bola roja", "RedBall", Vector3.zero));
        Assert.Equal("GameOver", Cargada);
        arma = Nivel.Construir();
        Frames(1);
        arma.OnTriggerEnter(Nivel.Caja("Meta", "Untagged", Vector3.zero));
        Assert.Equal("Win", Cargada);
    }
}
