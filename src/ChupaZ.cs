/*
 * Each frame copies the z of referencia onto this object, leaving x and y as they are.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ChupaZ : MonoBehaviour
{
    public GameObject referencia;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 posicao = gameObject.transform.position;
        posicao.z = referencia.transform.position.z;
        gameObject.transform.position = posicao;
    }
}
