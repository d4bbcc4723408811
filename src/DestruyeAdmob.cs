/*
 * Destroys the assigned padre object when Destruye is called, then logs it.
 */
using System;
using UnityEngine;



[System.Serializable]
public class DestruyeAdmob : MonoBehaviour
{
    public GameObject padre;
    public virtual void Destruye()
    {
        Destroy(padre);
        print("destruí admob");
    }

    public virtual void Main()
    {
    }
}
