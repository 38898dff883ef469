using System;
using UnityEngine;

[Serializable]
public class ContinueWaveButton : MonoBehaviour
{
    /// <summary>
    /// C and G are keyboard shortcuts for the continue and game-over buttons.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.C)) 
            StartCoroutine(((WaveSystem)gameObject.GetComponent(typeof(WaveSystem))).ContinueWavePressed());
        if (Input.GetKeyDown(KeyCode.G))
        {
            ((WaveSystem)gameObject.GetComponent(typeof(WaveSystem))).NoBulletGameOver();
            ((WaveSystem)gameObject.GetComponent(typeof(WaveSystem))).WindowNoBullets.SetActive(false);
        }
    }
    
    /// <summary>
    /// ContinueWavePressed is a coroutine, so it is started on this object.
    /// </summary>
    public void OnClick() => StartCoroutine(((WaveSystem)gameObject.GetComponent(typeof(WaveSystem))).ContinueWavePressed());
    
    public void OnClickGameOver()
    {
        ((WaveSystem)gameObject.GetComponent(typeof(WaveSystem))).NoBulletGameOver();
        GameObject.Find("WindowNoBullets").SetActive(false);
    }
    
    public void Main()
    {
    }
}
