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
        float temp_float = referencia.transform.position.z;
        Vector3 temp_Vector3 = gameObject.transform.position;
        temp_Vector3.z = temp_float;
        gameObject.transform.position = temp_Vector3;
    }

    public virtual void Main()
    {
    }
}
