// Plays one level of the ball-gun game on the stand-in engine, doing the engine's part: it builds
// the objects that the level's scene would hold, runs the frames and plays the physics' part.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Nivel
{
    // The level's scene, wired as the scripts' fields and GameObject.Find expect; returns the player's gun.
    public static PlayerBallGun Construir()
    {
        new GameObject("GameBrain").AddComponent<GameBrain>().nivelActual = 1;
        var sonidos = new GameObject("ManejadorSonidos");
        // ManejadorSonidos plays through the AudioSource on its own object, so both go on the same
        // GameObject.
        sonidos.AddComponent<AudioSource>();
        var manejador = sonidos.AddComponent<ManejadorSonidos>();
        manejador.sonidoGolpe = Clip("golpe");
        manejador.sonidoTiempo = Clip("tiempo");
        var jugador = new GameObject("Jugador");
        jugador.AddComponent<AudioSource>();
        var arma = jugador.AddComponent<PlayerBallGun>();
        jugador.AddComponent<ColisionFinal>();
        arma.padre = new GameObject("Padre");
        // The player hangs under Padre, the object the gun's padre field points to.
        jugador.transform.parent = arma.padre.transform;
        arma.sight = new GameObject("Mira");
        // The sight sits one unit along z from the origin, the axis the three boxes lie on.
        arma.sight.transform.position = new Vector3(0, 0, 1);
        arma.bomb = new GameObject("Bomba");
        arma.bomb.AddComponent<Rigidbody>();
        arma.chispasNivel = new GameObject("Chispas");
        arma.GameBrain = GameObject.Find("GameBrain");
        arma.manejadorSonidos = sonidos;
        arma.ammoText = new GameObject("Municion").AddComponent<Text>();
        arma.tiempoText = new GameObject("Tiempo").AddComponent<Text>();
        arma.shootSound = Clip("disparo");
        arma.noAmmoSound = Clip("sin municion");
        arma.levelSound = Clip("nivel");
        arma.hitGroundSound = Clip("suelo");
        // The boxes lie at z 10, 20 and 40; Main finds them later by these names.
        Caja("L1", "Untagged", new Vector3(0, 0, 20));
        Caja("Caja de municion", "ammo", new Vector3(0, 0, 10));
        Caja("Final", "Final", new Vector3(0, 0, 40));
        return arma;
    }

    public static Collider Caja(string nombre, string etiqueta, Vector3 posicion)
    {
        // The tag is set before the collider is added.
        var caja = new GameObject(nombre) { tag = etiqueta };
        caja.transform.position = posicion;
        return caja.AddComponent<BoxCollider>();
    }

    // The "Niveles" scene: a button with its image for each level.
    public static ColoresBotones Botones()
    {
        var colores = new GameObject("Niveles").AddComponent<ColoresBotones>();
        // Reflection fills the fields b1 to b15 by name, so ColoresBotones needs a public field
        // for each.
        for (int i = 1; i <= 15; i++)
        {
            var boton = new GameObject("Nivel " + i).AddComponent<Button>();
            boton.gameObject.AddComponent<Image>();
            typeof(ColoresBotones).GetField("b" + i).SetValue(colores, boton);
        }
        return colores;
    }

    /// <summary>
    /// Each clip lasts 0.5, the same step each frame gets from Host.RunFrame in Main.
    /// </summary>
    static AudioClip Clip(string nombre) => new AudioClip { name = nombre, length = 0.5f };

    public static void Main()
    {
        // The scene is loaded first; its objects are then built by Construir, not by the scene.
        SceneManager.LoadScene("Nivel1");
        var arma = Construir();
        // The texts are read only after a frame, once the scripts have run and filled them.
        Host.RunFrame(0.5f);
        Console.WriteLine("Start: ammo " + arma.ammoText.text + ", " + arma.tiempoText.text);
        // Button 0 is held down for the next frame, a click for the gun.
        Input.mouseButtonsDown.Add(0);
        Host.RunFrame(0.5f);
        Console.WriteLine("Click: ammo " + arma.ammoText.text + ", " + arma.tiempoText.text);
        // The scene name is printed after each touch, so a change of scene shows on that touch's
        // line.
        foreach (var nombre in new[] { "Caja de municion", "L1", "Final" })
        {
            // The physics' part: the player's scripts are told that it touched the box.
            arma.gameObject.SendMessage("OnTriggerEnter", GameObject.Find(nombre).GetComponent<Collider>());
            Host.RunFrame(0.5f);
            Console.WriteLine("Touched " + nombre + ": ammo " + arma.ammoText.text + ", " + arma.tiempoText.text
                + ", scene " + SceneManager.GetActiveScene().name);
        }
        // Unity's PlayerPrefs.GetInt gives 0 for a key that was never saved.
        Console.WriteLine("Saved: N1 = " + PlayerPrefs.GetInt("N1") + ", Nivel = " + PlayerPrefs.GetInt("Nivel"));

        SceneManager.LoadScene("Niveles");
        var colores = Botones();
        Host.RunFrame(0.5f);
        // The image colour shows how level 1's button looks after a frame in the "Niveles" scene.
        Console.WriteLine("Level 1's button: " + colores.b1.GetComponent<Image>().color);
    }
}
