/*
 * Handles the main-menu buttons. It shows the saved high score at start, loads the InGame scene,
 * opens and closes the tips window with a pop sound, and opens two store listings.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuButtons : MonoBehaviour
{
    public GameObject highScoreObject;
    private int highScore;
    
    public GameObject tipsWindow;
    
    public GameObject txtLoading;
    
    public GameObject AdcolonyHolder;
    
    public AudioClip windowPopSFX;
    
    public void Start()
    {
        // GetInt returns 0 when no high score has been saved, so the label shows 0 on a first
        // launch.
        highScore = PlayerPrefs.GetInt("highScore");
        highScoreObject.GetComponent<UILabel>().text = highScore.ToString();
    }
    
    public void Update()
    {
    }
    
    public void PlayButton()
    {
        // The loading text is turned on before the scene change so it can show while InGame loads.
        txtLoading.SetActive(true);
        Application.LoadLevel("InGame");
    }
    
    public void TipsButton()
    {
        tipsWindow.SetActive(true);
        audio.clip = windowPopSFX;
        // PlayOneShot plays at 75% volume and leaves any sound already playing on this AudioSource
        // running.
        audio.PlayOneShot(windowPopSFX, 0.75f);
    }
    
    public void TipsClose()
    {
        tipsWindow.SetActive(false);
        audio.clip = windowPopSFX;
        audio.PlayOneShot(windowPopSFX, 0.75f);
    }
    
    /// <summary>
    /// The market: URI scheme opens the listing in the Android store app.
    /// </summary>
    public void LavaButton() => Application.OpenURL("market://details?id=com.weltefen.dontstepthelava");
    
    public void SoccerButton() => Application.OpenURL("market://details?id=com.weltefen.soccer.striker.goal");
}
