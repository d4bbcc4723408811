/*
 * Animates a results screen: pencil's z scale grows by 0.1 per frame from 0.1 to 8 while
 * segundosText shows a changing number, then it shows "100%". Meanwhile a timer ticks about every
 * 0.3 seconds. Ticks 4 through 18 each color one of the fifteen level texts, green when its
 * PlayerPrefs key "N1" to "N15" holds 1 and red otherwise. Level 1 is colored at about 1.2 seconds
 * and level 15 at about 5.4.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WinPoints : MonoBehaviour
{
	public GameObject pencil;
	public Text segundosText;
	/// <summary>
	/// Level1Text to Level15Text map in order to saved keys N1 to N15 and to ticks 4 to 18.
	/// </summary>
	public Text Level1Text;
	public Text Level2Text;
	public Text Level3Text;
	public Text Level4Text;
	public Text Level5Text;
	public Text Level6Text;
	public Text Level7Text;
	public Text Level8Text;
	public Text Level9Text;
	public Text Level10Text;
	public Text Level11Text;
	public Text Level12Text;
	public Text Level13Text;
	public Text Level14Text;
	public Text Level15Text;
	/// <summary>
	/// Seconds since the last tick, reset to 0 each time it reaches 0.3.
	/// </summary>
	float contador;
	public float altura;
	/// <summary>
	/// Grows by 0.1 per frame regardless of frame time, so the pencil animation's speed depends on
	/// frame rate.
	/// </summary>
	public float cuenta;
	/// <summary>
	/// Number of ticks so far; it keeps rising past 18, after which no text changes.
	/// </summary>
	public int cuentaNiveles;

	public void Start()
	{
		float x = 0.1f;
		// Starts the pencil nearly flat so that Update can grow it.
		pencil.transform.localScale = new Vector3(pencil.transform.localScale.x,pencil.transform.localScale.y,x);
	}

    public void Update()
    {
        contador += Time.deltaTime;
        cuenta += 0.1f;
        // Starting from 0, this holds for about 80 frames, taking the z scale up to 8; float
        // rounding decides the exact last frame.
        if(cuenta <= 8)
        {
            
            float x = cuenta;
            pencil.transform.localScale = new Vector3(pencil.transform.localScale.x,pencil.transform.localScale.y,x);
            // contador is at most slightly over 0.3 here, so the text cycles from about 0 up to
            // about 90 on every tick.
            segundosText.text = (contador * 300).ToString();
        }
        else
        segundosText.text = ("100%");

        if(contador >= 0.3f)
        {
            // Resetting to 0 instead of subtracting 0.3 drops the overshoot, so ticks run slightly
            // longer than 0.3 seconds on average.
            contador = 0;
            ++cuentaNiveles;

                // GetInt returns 0 for a missing key, so a level with no saved value shows red;
                // each pair of tests acts only on its single tick value.
                if(cuentaNiveles == 4 && PlayerPrefs.GetInt("N1") == 1)
                Level1Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 4)
                Level1Text.transform.gameObject.GetComponent<Text>().color = Color.red;

                if(cuentaNiveles == 5 && PlayerPrefs.GetInt("N2") == 1)
                Level2Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 5)
                Level2Text.transform.gameObject.GetComponent<Text>().color = Color.red;

                if(cuentaNiveles == 6 && PlayerPrefs.GetInt("N3") == 1)
                Level3Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 6)
                Level3Text.transform.gameObject.GetComponent<Text>().color = Color.red;

                if(cuentaNiveles == 7 && PlayerPrefs.GetInt("N4") == 1)
                Level4Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 7)
                Level4Text.transform.gameObject.GetComponent<Text>().color = Color.red;

                if(cuentaNiveles == 8 && PlayerPrefs.GetInt("N5") == 1)
                Level5Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 8)
                Level5Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 9 && PlayerPrefs.GetInt("N6") == 1)
                Level6Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 9)
                Level6Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 10 && PlayerPrefs.GetInt("N7") == 1)
                Level7Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 10)
                Level7Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 11 && PlayerPrefs.GetInt("N8") == 1)
                Level8Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 11)
                Level8Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 12 && PlayerPrefs.GetInt("N9") == 1)
                Level9Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 12)
                Level9Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 13 && PlayerPrefs.GetInt("N10") == 1)
                Level10Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 13)
                Level10Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 14 && PlayerPrefs.GetInt("N11") == 1)
                Level11Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 14)
                Level11Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 15 && PlayerPrefs.GetInt("N12") == 1)
                Level12Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 15)
                Level12Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 16 && PlayerPrefs.GetInt("N13") == 1)
                Level13Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 16)
                Level13Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                if(cuentaNiveles == 17 && PlayerPrefs.GetInt("N14") == 1)
                Level14Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 17)
                Level14Text.transform.gameObject.GetComponent<Text>().color = Color.red; 

                // This is the last colored level; with 0.3-second ticks it lands at about 5.4
                // seconds.
                if(cuentaNiveles == 18 && PlayerPrefs.GetInt("N15") == 1)
                Level15Text.transform.gameObject.GetComponent<Text>().color = Color.green;
                else
                if(cuentaNiveles == 18)
                Level15Text.transform.gameObject.GetComponent<Text>().color = Color.red; 
        }
    }
}
