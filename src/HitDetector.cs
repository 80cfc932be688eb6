/*
 * Latches the public hit flag true on any collision; no code here clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class HitDetector : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        hit = true;
    }

    public bool hit;
    
    public virtual void Main()
    {
    }
    
}
