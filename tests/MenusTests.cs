/*
 * Checks the menu and result scripts: the panel's buttons, the splash delay, level buttons and the
 * win tally coloured from the N-numbered PlayerPrefs flags, saving a won level, the damage
 * percentage and the ad-removal button. Fields are wired by hand and loads are read back through
 * Cargada. Quitting is seen through Application.quitting, since the program keeps running.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenusTests : Escena
{
    [Fact]
    public void MenuButtonsLoadTheirScenesAndQuit()
    {
        var panel = Crear<BotonesPanel>("Panel");
        // GoToMeltAway appends its number to the scene name: 3 gives MeltAway3.
        var botones = new (Action boton, string escena)[]
        {
            (panel.GoToHistoria, "Historia"), (panel.GoToFinal, "Final"), (panel.GoToMisiones, "Misiones"),
            (panel.GoToNiveles, "Niveles"), (panel.GoToCinematica, "Cinematica"), (() => panel.GoToMeltAway(3), "MeltAway3"),
        };
        foreach (var (boton, escena) in botones)
        {
            boton();
            Assert.Equal(escena, Cargada);
        }
        PlayerPrefs.SetInt("MisionCompletada", 1);
        panel.GoToIntro();
        Assert.Equal("Intro", Cargada);
        // GetInt gives 0 for a deleted key as well as for a stored 0, so either way passes.
        Assert.Equal(0, PlayerPrefs.GetInt("MisionCompletada"));
        bool salio = false;
        Application.quitting += () => salio = true;
        panel.GoToQuit();
        Assert.True(salio);
    }

    [Fact]
    public void SplashLoadsIntroTwoSecondsAfterItStarts()
    {
        Crear<BunkerIntro>("Bunker");
        // Start runs in the first frame, 0.25 s in, so two seconds from it fall at the ninth
        // frame: eight frames leave Prueba, ten show Intro.
        Frames(8);
        Assert.Equal("Prueba", Cargada);
        Frames(2);
        Assert.Equal("Intro", Cargada);
    }

    [Fact]
    public void ButtonsOfWonLevelsTurnGreen()
    {
        PlayerPrefs.SetInt("N1", 1);
        PlayerPrefs.SetInt("N15", 1);
        var colores = Nivel.Botones();
        Frames(1);
        Assert.Equal(Color.green, colores.b1.GetComponent<Image>().color);
        Assert.Equal(Color.green, colores.b15.GetComponent<Image>().color);
        Assert.Equal(Color.white, colores.b2.GetComponent<Image>().color);
    }

    [Fact]
    public void TouchingTheFinalSavesTheLevelAsWon()
    {
        Crear<GameBrain>("GameBrain").nivelActual = 4;
        var jugador = Crear<ColisionFinal>("Jugador");
        Frames(1);
        jugador.OnTriggerEnter(Nivel.Caja("Muro", "Untagged", Vector3.zero));
        Assert.Equal(0, PlayerPrefs.GetInt("N4"));
        Assert.Equal("Prueba", Cargada);
        jugador.OnTriggerEnter(Nivel.Caja("Final", "Final", Vector3.zero));
        // The saved key is N followed by nivelActual, here N4.
        Assert.Equal(1, PlayerPrefs.GetInt("N4"));
        Assert.Equal("Win", Cargada);
    }

    [Fact]
    public void WinTallyGrowsThePencilAndColoursTheLevels()
    {
        PlayerPrefs.SetInt("N1", 1);
        var puntos = Crear<WinPoints>("Puntos");
        puntos.pencil = new GameObject("Lapiz");
        puntos.segundosText = Crear<Text>("Segundos");
        for (int i = 1; i <= 15; i++)
            typeof(WinPoints).GetField("Level" + i + "Text").SetValue(puntos, Crear<Text>("Nivel " + i));
        // Four frames of 0.3 s are 1.2 s; the 85 frames in all are 25.5 s.
        Frames(4, 0.3f);
        Assert.Equal(0.4f, puntos.pencil.transform.localScale.z, 3);
        Assert.NotEqual("100%", puntos.segundosText.text);
        Assert.Equal(Color.green, puntos.Level1Text.color);
        Assert.Equal(Color.white, puntos.Level2Text.color);
        Frames(1, 0.3f);
        Assert.Equal(Color.red, puntos.Level2Text.color);
        Frames(80, 0.3f);
        Assert.InRange(puntos.pencil.transform.localScale.z, 7.8f, 8.01f);
        Assert.Equal("100%", puntos.segundosText.text);
    }

    [Fact]
    public void DamageShowsTheSavedScoreAsAPercentage()
    {
        PlayerPrefs.SetFloat("score", 0.42f);
        var danio = Crear<LoadScorePrefab>("Danio");
        danio.scoreText = Crear<Text>("Texto");
        Frames(1);
        // 0.42 is shown as 42, the fraction times 100.
        Assert.Equal("Damage: 42 %", danio.scoreText.text);
    }

    [Fact]
    public void AdRemovalDestroysItsParent()
    {
        var boton = Crear<DestruyeAdmob>("Quitar anuncios");
        boton.padre = new GameObject("Admob");
        boton.Destruye();
        // Destroy with no delay removes a GameObject at once, so Find fails within the same frame.
        Assert.Null(GameObject.Find("Admob"));
    }
}
