/*
 * Turns the object about z at -6.667 degrees per second, one turn every 54 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateRay : MonoBehaviour
{
    public void Start()
    {
    }
    
    public void Update() => transform.Rotate(0f, 0f, Time.deltaTime * -6.667f);
}
