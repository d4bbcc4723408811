/*
 * Handles firing projectiles, ammo, a countdown timer, pickups and checkpoints L1 to L9. Update
 * fires from the sight position and counts time down. A scene change happens when the timer
 * reaches zero or on certain triggers. OnTriggerEnter applies pickups, records the last checkpoint
 * in nivel and saves it under "Nivel". Start reads that key and places padre above the saved
 * checkpoint.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PlayerBallGun : MonoBehaviour
{
    public GameObject sight;
    public GameObject bomb;
    public AudioClip shootSound;
    public AudioClip noAmmoSound;
    public AudioClip levelSound;
    public AudioClip hitGroundSound;
    
    /// <summary>
    /// Receives the GameOver message when a RedBall touches the player.
    /// </summary>
    public GameObject GameBrain;
    
    public int ammo;
    
    public Text ammoText;
    
    public Text tiempoText;
    
    /// <summary>
    /// Moved next to the saved checkpoint in Start.
    /// </summary>
    public GameObject padre;
    
    public GameObject manejadorSonidos;
    
    public GameObject chispasNivel;
    
    /// <summary>
    /// Start sets this to 30, replacing any value set in the inspector.
    /// </summary>
    public int segundos;
    
    GameObject newBomb;
    Vector3 direction;
    /// <summary>
    /// Seconds elapsed since Start or since the last time pickup.
    /// </summary>
    float contador;
    
    public byte nivel;
    
    /// <summary>
    /// Makes the ten-second warning fire only once per countdown.
    /// </summary>
    public bool banderaTiempo;

    
    public virtual void Update()
    {
        // The vector is not normalized, so the shot force grows with the distance from the player
        // to the sight.
        direction = sight.transform.position - transform.position;
        if (Input.GetMouseButtonDown(0))
        {

            if (ammo > 0)
            {
                GetComponent<AudioSource>().PlayOneShot(shootSound);

                newBomb = Instantiate(bomb, sight.transform.position, Quaternion.identity);
                // For example, a sight 1 unit away gives a force of magnitude 15000.
                newBomb.GetComponent<Rigidbody>().AddForce(direction * 15000);
                Destroy(newBomb,3);
                ammo--;
                ammoText.text = ammo.ToString();

            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(noAmmoSound);
            }
        }
        
        //TIEMPO
        contador += Time.deltaTime;

        // Remaining time is segundos minus whole elapsed seconds; for example, 30 - floor(20.4) =
        // 10 triggers the warning, and the flag stops it repeating on every frame of that second.
        if (segundos - Mathf.FloorToInt(contador) == 10 && !(banderaTiempo))
        {
            banderaTiempo = true;
            tiempoText.fontSize = 100;
            print("time over TF");
            tiempoText.color = Color.red;
            manejadorSonidos.SendMessage("PlayTimeSound");
        }
        
        tiempoText.text = "Time: "+(segundos - Mathf.FloorToInt(contador)).ToString();
        
        if (segundos - Mathf.FloorToInt(contador) <= 0)
        {
            Application.LoadLevel("GameOver");
        }

    }

    
    
    
    
    public virtual void Start()
    {
        //esconder el mouse
        Cursor.visible = false;
        segundos = 30;
        
        tiempoText.fontSize = 55;
        tiempoText.color = Color.white;
        //Texto
        
        
        nivel = (byte)PlayerPrefs.GetInt("Nivel");
        print("nivel guardado"+nivel);
        ammo = 30;
        banderaTiempo = false;
        
        ammoText.text = ammo.ToString();
        
        if (nivel == 1)
        {
            // The offset puts padre 5 units above and 3 units behind the checkpoint.
            padre.transform.position = new Vector3(0,5,-3)+GameObject.Find("L1" ).transform.position;
        }
        
        else if (nivel == 2)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L2").transform.position;
        }
        else if (nivel == 3)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L3").transform.position;
        }
        else if (nivel == 4)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L4").transform.position;
        }
        else if (nivel == 5)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L5").transform.position;
        }
        else if (nivel == 6)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L6").transform.position;
        }
        else if (nivel == 7)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L7").transform.position;
        }
        else if (nivel == 8)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L8").transform.position;
        }
        else if (nivel == 9)
        {
            padre.transform.position = new Vector3(0, 5, -3) + GameObject.Find("L9").transform.position;
        }
    }

    
    
    
    
    /// <summary>
    /// The checks are separate ifs, so one collider can match more than one of them.
    /// </summary>
    public virtual void OnTriggerEnter(Collider colObj)
    {
        if (colObj.gameObject.tag == "RedBall")
        {
            this.GameBrain.SendMessage("GameOver");
            
            Destroy(colObj.gameObject);
        }
        
        if (colObj.gameObject.name == "Meta")
        {
            Application.LoadLevel("Win");
        }
        
        if (colObj.gameObject.name == "Muerte")
        {
            Application.LoadLevel("GameOver");
        }
        
        if (colObj.gameObject.tag == "gargola")
        {
            Application.LoadLevel("GameOver");
        }
        
        
        if (colObj.gameObject.tag == "ammo")
        {
            // Each ammo pickup adds 10 rounds.
            ammo += 10;
            ammoText.text = ammo.ToString();
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        
        if (colObj.gameObject.tag == "tiempo")
        {
            // For example, segundos 30 and contador 12.7 give 47.3, truncated to 47; contador then
            // resets so the countdown continues from 47.
            segundos = (int)(segundos - contador+30);
            contador = 0;
            banderaTiempo = false;
            // Shows the bare number until the next Update writes it with the "Time: " prefix.
            tiempoText.text = segundos.ToString();
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
            tiempoText.fontSize = 55;
            tiempoText.color = Color.white;
            // Stops the warning sound started at ten seconds.
            manejadorSonidos.SendMessage("Stop");
            
            
        }
        
        // Touching a checkpoint records its number and removes it, so it cannot trigger again.
        if (colObj.gameObject.name == "L1")
        {
            nivel = 1;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }

        
        if (colObj.gameObject.name == "L2")
        {
            nivel = 2;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        if (colObj.gameObject.name == "L3")
        {
            nivel = 3;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        if (colObj.gameObject.name == "L4")
        {
            nivel = 4;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        if (colObj.gameObject.name == "L5")
        {
            nivel = 5;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        if (colObj.gameObject.name == "L6")
        {
            nivel = 6;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        if (colObj.gameObject.name == "L7")
        {
            nivel = 7;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        if (colObj.gameObject.name == "L8")
        {
            nivel = 8;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        if (colObj.gameObject.name == "L9")
        {
            nivel = 9;
            Chispas(colObj.gameObject);
            Destroy(colObj.gameObject);
            GetComponent<AudioSource>().PlayOneShot(levelSound);
        }
        
        
        
        // Played on every trigger entered, pickups included.
        GetComponent<AudioSource>().PlayOneShot(hitGroundSound);
        
        // Saved on every trigger, so the next Start reads the latest checkpoint.
        PlayerPrefs.SetInt("Nivel", nivel);

    }
    
    public virtual void Chispas(GameObject g)
    {
        // The effect spawns at the object's position before the caller destroys that object, and
        // is itself removed after 3 seconds.
        GameObject chispa = Instantiate(chispasNivel,g.transform.position,Quaternion.identity);
        Destroy(chispa,3);
    }

    
    public virtual void Main()
    {
    }
}
