using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class GameBrain : MonoBehaviour
{
    
    public int nivelActual;
    
    public virtual void Start() => print(nivelActual);
    //cada vez que algún nivel tenga éxito tiene que ejecutar este código
    
    public virtual void Grabar()
    {
        print("ganado");
        if (nivelActual == 1)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N1",1);//1=ganado
        
        }
        
        if (nivelActual == 2)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N2",1);//1=ganado
        
        }
        
        if (nivelActual == 3)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N3",1);//1=ganado
        
        }
        
        if (nivelActual == 4)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N4",1);//1=ganado
        
        }
        
        if (nivelActual == 5)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N5",1);//1=ganado
        
        }
        
        if (nivelActual == 6)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N6",1);//1=ganado
        
        }
        
        if (nivelActual == 7)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N7",1);//1=ganado
        
        }
        
        if (nivelActual == 8)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N8",1);//1=ganado
        
        }
        
        if (nivelActual == 9)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N9",1);//1=ganado
        
        }
        
        
        if (nivelActual == 10)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N10",1);//1=ganado
        
        }
        
        if (nivelActual == 11)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N11",1);//1=ganado
        
        }
        
        if (nivelActual == 12)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N12",1);//1=ganado
        
        }
        
        if (nivelActual == 13)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N13",1);//1=ganado
        
        }
        
        if (nivelActual == 14)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N14",1);//1=ganado
        
        }
        
        if (nivelActual == 15)//en el script final le mando el mensaje a este objeto para que ejecute el siguiente código
        {
            PlayerPrefs.SetInt("N15",1);//1=ganado
        }
    }

    //el jugador perdió: PlayerBallGun manda este mensaje
    public virtual void GameOver() => SceneManager.LoadScene("GameOver");

    public virtual void Main()
    {
    }
}
