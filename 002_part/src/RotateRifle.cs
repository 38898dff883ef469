/*
 * Turns the object about z at 20 degrees per second, one turn every 18 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateRifle : MonoBehaviour
{
    public void Start()
    {
    }
    
    public void Update() => transform.Rotate(0, 0, Time.deltaTime * 20);
}
