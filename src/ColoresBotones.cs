/*
 * Colors the level-select buttons green for levels already won. It reads the flags N1 to N15,
 * which GameBrain.Grabar sets to 1 in PlayerPrefs. This runs only once, in Start, so a button
 * changes color when the scene loads and not when a flag changes later. Buttons whose flag isn't 1
 * keep their editor color.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ColoresBotones : MonoBehaviour
{
    
    /// <summary>
    /// Set in the inspector. Button bK pairs with key NK, so b7 shows the state of N7. A button is
    /// read only when its flag is 1, so an unassigned one fails only then.
    /// </summary>
    public Button b1;
    
    public Button b2;
    
    public Button b3;
    
    public Button b4;
    
    public Button b5;
    
    public Button b6;
    
    public Button b7;
    
    public Button b8;
    
    public Button b9;
    
    public Button b10;
    
    public Button b11;
    
    public Button b12;
    
    public Button b13;
    
    public Button b14;
    
    public Button b15;
    
    //cambia el color a los botones 
    
    public virtual void Start()
    {//b1
        // GetInt returns 0 for a missing key, so levels never won, including on a fresh install,
        // fail this test and stay uncolored. Any value other than 1 is ignored as well.
        if (PlayerPrefs.GetInt("N1") == 1)
        {
            // The tinted Image is the one on the button's own GameObject, reached through its
            // transform.
            b1.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b2
        if (PlayerPrefs.GetInt("N2") == 1)
        {
            b2.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b3
        if (PlayerPrefs.GetInt("N3") == 1)
        {
            b3.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b4
        if (PlayerPrefs.GetInt("N4") == 1)
        {
            b4.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b5
        if (PlayerPrefs.GetInt("N5") == 1)
        {
            b5.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b6
        if (PlayerPrefs.GetInt("N6") == 1)
        {
            b6.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b7
        if (PlayerPrefs.GetInt("N7") == 1)
        {
            b7.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b8
        if (PlayerPrefs.GetInt("N8") == 1)
        {
            b8.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b9
        if (PlayerPrefs.GetInt("N9") == 1)
        {
            b9.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b10
        if (PlayerPrefs.GetInt("N10") == 1)
        {
            b10.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b11
        if (PlayerPrefs.GetInt("N11") == 1)
        {
            b11.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b12
        if (PlayerPrefs.GetInt("N12") == 1)
        {
            b12.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b13
        if (PlayerPrefs.GetInt("N13") == 1)
        {
            b13.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b14
        if (PlayerPrefs.GetInt("N14") == 1)
        {
            b14.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
        
        //b15
        if (PlayerPrefs.GetInt("N15") == 1)
        {
            // Each check stands alone with no early exit, so any mix of won levels is shown.
            b15.transform.gameObject.GetComponent<Image>().color = Color.green;
        }
    }

    
    public virtual void Main()
    {
    }
}
