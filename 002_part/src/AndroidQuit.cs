/*
 * Quits the application on the Escape key or a button click.
 */
using System;
using UnityEngine;

[Serializable]
public class AndroidQuit : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
    }
    
    public void OnClick() => Application.Quit();
}
