using UnityEngine;

[System.Serializable]
public class Letra : MonoBehaviour
{
    //SegunderoUItext manda el numero de cada golpe; la animacion lo lee del Animator
    public virtual void NumeroAnimacion(int numero) => GetComponent<Animator>().SetInteger("numero", numero);
}
