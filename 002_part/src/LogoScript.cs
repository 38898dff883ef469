/*
 * Shows the logo scene for 3.8 seconds, then loads the MainMenu scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LogoScript : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(3.8f);
        Application.LoadLevel("MainMenu");
    }
    
    public void Update()
    {
    }
}
