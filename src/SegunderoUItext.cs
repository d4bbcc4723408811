/*
 * Every two seconds this component plays a beat sound picked from saved preferences and adds two
 * seconds toward a limit saved in minutes, loading the "Salir" scene once it is reached. Every
 * eighth beat it advances the shown letter from A to Z and wraps, and each beat sends its position
 * to another object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class SegunderoUItext : MonoBehaviour
{
	public Text segundosText;
	float contador;
    int numero;
    AudioClip beatSound;
    public AudioClip sonidoUno;
    public AudioClip sonidoDos;
    public AudioClip sonidoTres;
    public AudioClip sonidoCuatro;
    int numeroAux;
    public GameObject letra;
    public int segundosTotal;
    public int segundos;

    public void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        numero = 64;
        // The saved value is minutes, so 5 gives 300 seconds, or 150 beats.
        segundosTotal = (PlayerPrefs.GetInt("tiempo"))*60;
        print(segundosTotal.ToString());

        print(PlayerPrefs.GetInt("audio").ToString());
        // An "audio" value outside 1 to 4 leaves beatSound unassigned.
        if(PlayerPrefs.GetInt("audio") == 1)
        beatSound = sonidoUno;
        if(PlayerPrefs.GetInt("audio") == 2)
        beatSound = sonidoDos;
        if(PlayerPrefs.GetInt("audio") == 3)
        beatSound = sonidoTres;
        if(PlayerPrefs.GetInt("audio") == 4)
        beatSound = sonidoCuatro;
    }

    public void OnApplicationQuit()
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
    }

    public void Update()
    {
        conteo();
    }

    public void conteo()
    {
        contador += Time.deltaTime;
        if (contador >= 2)
        {
            segundos+=2;
            print(segundos);
            if (segundos >= segundosTotal)
            SceneManager.LoadScene("Salir");
            GetComponent<AudioSource>().PlayOneShot(beatSound);
            numeroAux += 1;
            if(numeroAux == 8)
            {
                // Starting from 64, the first increment shows 'A'; after 'Z' (90) the reset makes
                // the next one 'A' again.
                numero += 1;
                segundosText.text = Convert.ToChar(numero).ToString();
                if(numero == 90)
                numero = 64;
                numeroAux = 0;
            }
            letra.SendMessage("NumeroAnimacion", numeroAux);
            // Resetting to zero instead of subtracting two drops the frame's overshoot, so beats
            // drift slightly late.
            contador = 0;
        }
    }
}
