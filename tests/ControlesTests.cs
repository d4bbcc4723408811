/*
 * Checks the movement and sensing scripts on bare objects: a rigidbody first-person control that
 * parents to the ground and jumps, a CharacterController walker, an axis-stepping child, a turner,
 * footsteps, and a pencil sensor that reacts to what lies below it. Input comes from Input.axes
 * and keysDown, and collisions come from direct OnCollisionEnter calls. The sensor sees floors
 * through Physics.Raycast, which here treats each collider as the box of its position and scale.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ControlesTests : Escena
{
    [Fact]
    public void FirstPersonWalksOnTheGroundAndJumps()
    {
        var cuerpo = new GameObject("Jugador");
        var rigidbody = cuerpo.AddComponent<Rigidbody>();
        var audio = cuerpo.AddComponent<AudioSource>();
        var control = cuerpo.AddComponent<FirstPersonJalbeZo>();
        // No frame has run yet, so this comes from Awake, which AddComponent calls.
        Assert.True(rigidbody.freezeRotation);
        control.cam = new GameObject("Camara").transform;
        // A 90° turn about y maps forward (0,0,1) to (1,0,0), so forward input is expected along
        // x.
        control.cam.Rotate(0, 90, 0);
        control.potenciaSalto = 5;
        control.sonidoSalto = Clip("salto");
        control.sonidoGolpeSalto = Clip("golpe");
        Input.axes["Vertical"] = 1;
        // The constructor's LoadScene reset the physics remainder, so one 0.02 s frame holds
        // exactly one FixedUpdate.
        Frames(1, 0.02f);
        Assert.Equal(0.2f, cuerpo.transform.position.x, 3);
        var suelo = new GameObject("Suelo");
        control.OnCollisionEnter(new Collision { gameObject = suelo });
        Assert.Same(suelo.transform, cuerpo.transform.parent);
        Frames(1, 0.02f);
        Assert.Equal(8, rigidbody.velocity.x, 3);
        // Rigidbody velocity never moves the transform here, so x staying at 0.2 shows that the
        // grounded step only set velocity.
        Assert.Equal(0.2f, cuerpo.transform.position.x, 3);
        // A key pressed on a frame with no physics step still jumps on the next step.
        Input.keysDown.Add("space");
        // 0.015 s is under one 0.02 s step, so no FixedUpdate runs; the next frame brings the
        // remainder to 0.03, one step runs and 0.01 is carried.
        Frames(1, 0.015f);
        Assert.Equal(0, rigidbody.velocity.y, 3);
        Frames(1, 0.015f);
        Assert.Equal(5, rigidbody.velocity.y, 3);
        Assert.Null(cuerpo.transform.parent);
        Assert.Equal(new[] { "golpe", "salto" }, audio.played.Select(c => c.name));
        control.OnCollisionExit(new Collision { gameObject = suelo });
        Assert.False(control.aterrizado);
    }

    [Fact]
    public void PlayerWalksAlongTheAxes()
    {
        var jugador = new GameObject("Jugador");
        jugador.AddComponent<CharacterController>();
        jugador.AddComponent<Player>();
        Input.axes["Horizontal"] = 1;
        Frames(2, 0.5f);
        // Two half-second frames make 1 s with Horizontal at 1; CharacterController.Move here adds
        // the motion straight to the position.
        Assert.Equal(7, jugador.transform.position.x, 3);
    }

    [Fact]
    public void ChildMoverStepsOnlyWhileAnAxisIsHeld()
    {
        var hijo = Crear<MueveHijo>("Hijo");
        Frames(1);
        Assert.Equal(Vector3.zero, hijo.transform.position);
        Input.axes["Vertical"] = -1;
        Frames(3);
        Assert.Equal(-0.03f, hijo.transform.position.z, 4);
    }

    [Fact]
    public void TurnerTurnsAboutTheVerticalEveryFrame()
    {
        var torre = Crear<RotaHorizontal>("Torre");
        // 300 frames are 75 s; forward turned from (0,0,1) to (1,0,0) means a net turn about y of
        // 90° plus any whole turns.
        Frames(300);
        var frente = torre.transform.TransformDirection(new Vector3(0, 0, 1));
        Assert.Equal(1, frente.x, 3);
        Assert.Equal(0, frente.z, 3);
    }

    [Fact]
    public void FootstepsPlayWhileWalkingOneClipAtATime()
    {
        var pies = Crear<SonidoPisadas>("Pies");
        var audio = pies.gameObject.AddComponent<AudioSource>();
        pies.audioPisadas = Clip("pisada");
        Input.axes["Vertical"] = 0.2f;
        Frames(1);
        Assert.Empty(audio.played);
        Input.axes["Horizontal"] = -0.5f;
        // Clips last 1 s and isPlaying holds until then, so at 0.25 s a frame a clip begun in
        // these three frames ends within the next four, leaving room for exactly one more.
        Frames(3);
        Assert.Single(audio.played);
        Frames(4);
        Assert.Equal(2, audio.played.Count);
    }

    [Fact]
    public void BallWinsAtTheGoalAndLosesAtDeath()
    {
        var bola = Crear<c>("Bola");
        bola.OnCollisionEnter(new Collision { gameObject = new GameObject("Pared") });
        Assert.Equal("Prueba", Cargada);
        bola.OnCollisionEnter(new Collision { gameObject = new GameObject("Meta") });
        Assert.Equal("Winner", Cargada);
        bola.OnCollisionEnter(new Collision { gameObject = new GameObject("Muerte") });
        Assert.Equal("Game Over", Cargada);
    }

    /// <summary>
    /// Places the sensor 10 above the origin and gives it the sound, the renderer and the objects
    /// the test inspects.
    /// </summary>
    static SensorColision Sensor()
    {
        var sensor = Crear<SensorColision>("Sensor");
        sensor.transform.position = new Vector3(0, 10, 0);
        sensor.gameObject.AddComponent<AudioSource>();
        sensor.gameObject.AddComponent<Renderer>();
        sensor.caja = new GameObject("Caja");
        sensor.humo = new GameObject("Humo");
        sensor.pencil = new GameObject("Lapiz");
        sensor.pencil.AddComponent<Renderer>();
        sensor.audioPisadas = Clip("acido");
        return sensor;
    }

    /// <summary>
    /// Builds a 10×1×10 box centred at height altura, named and tagged etiqueta, so a ray from
    /// above meets its top at altura + 0.5.
    /// </summary>
    static GameObject Suelo(string etiqueta, float altura)
    {
        var suelo = Nivel.Caja(etiqueta, etiqueta, new Vector3(0, altura, 0)).gameObject;
        suelo.transform.localScale = new Vector3(10, 1, 10);
        return suelo;
    }

    [Fact]
    public void PencilShrinksOverAcidAndGrowsOverBalls()
    {
        var sensor = Sensor();
        var suelo = Suelo("Tierra", 0);
        Frames(1);
        Assert.Equal(Color.green, sensor.pencil.GetComponent<Renderer>().material.color);
        Assert.False(sensor.humo.activeSelf);
        Assert.Equal(new Vector3(0, 0.5f, 0), sensor.caja.transform.position);
        suelo.tag = "Acido";
        Frames(1, 1);
        Assert.Equal(Color.red, sensor.pencil.GetComponent<Renderer>().material.color);
        Assert.True(sensor.humo.activeSelf);
        Assert.Equal(7, sensor.pencil.transform.localScale.z, 3);
        Assert.Single(sensor.GetComponent<AudioSource>().played);
        // Once shrunk to a unit box at y 3, its top at 3.5 is 6.5 below the sensor, nearer than
        // the ground, so Raycast returns it.
        Suelo("Bola", 3).transform.localScale = new Vector3(1, 1, 1);
        Frames(1, 1);
        Assert.Equal(10, sensor.escala, 3);
        Assert.Null(GameObject.Find("Bola"));
        // At x 20 the ray straight down misses the ground, whose box spans x from -5 to 5.
        sensor.transform.position = new Vector3(20, 10, 0);
        Frames(1, 1);
        Assert.Equal(0, sensor.transform.position.x);
        Frames(3, 1);
        Assert.Equal("Prueba", Cargada);
        Frames(1, 1);
        Assert.Equal("GameOver", Cargada);
    }

    [Fact]
    public void PencilOverTheFinalWins()
    {
        Sensor();
        Suelo("Final", 0);
        Frames(1);
        Assert.Equal("Win", Cargada);
    }
}
