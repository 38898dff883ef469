/*
 * Maps keys and button clicks to the WaveSystem on this GameObject: C or a click runs its
 * continue-wave coroutine, and G or the game-over click ends the run.
 */
using System;
using UnityEngine;

[Serializable]
public class ContinueWaveButton : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.C)) 
            StartCoroutine(gameObject.GetComponent<WaveSystem>().ContinueWavePressed());
        if (Input.GetKeyDown(KeyCode.G))
        {
            gameObject.GetComponent<WaveSystem>().NoBulletGameOver();
            gameObject.GetComponent<WaveSystem>().WindowNoBullets.SetActive(false);
        }
    }
    
    public void OnClick() => StartCoroutine(gameObject.GetComponent<WaveSystem>().ContinueWavePressed());
    
    /// <summary>
    /// This handler finds the window by name, and GameObject.Find returns only active objects,
    /// whereas the G key hides it through the WaveSystem field.
    /// </summary>
    public void OnClickGameOver()
    {
        gameObject.GetComponent<WaveSystem>().NoBulletGameOver();
        GameObject.Find("WindowNoBullets").SetActive(false);
    }
}
