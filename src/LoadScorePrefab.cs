/*
 * Shows the saved score fraction as a whole-number percentage when the scene starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LoadScorePrefab : MonoBehaviour
{
    float scoreLevel;
    
    public Text scoreText;
    
    int score;
    
    public virtual void Start()
    {
        scoreLevel = PlayerPrefs.GetFloat("score");
        scoreLevel *= 100;
        // A stored 0.456 becomes 45.6 and floors to 45, shown as "Damage: 45 %". A missing key
        // reads as 0.
        score = Mathf.FloorToInt(scoreLevel);
        scoreText.text = "Damage: "+score.ToString()+" %";
    }

    
    
    public virtual void Main()
    {
    }
}
