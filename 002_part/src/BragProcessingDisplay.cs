/*
 * Shows the FB or Twitter processing object for five seconds and then hides it; callers must run
 * each method through StartCoroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BragProcessingDisplay : MonoBehaviour
{
    public GameObject processingFB;
    public GameObject processingTwitter;
    
    public IEnumerator BragProcessingFB()
    {
        processingFB.SetActive(true);
        yield return new WaitForSeconds(5f);
        processingFB.SetActive(false);
    }
    
    public IEnumerator BragProcessingTwitter()
    {
        processingTwitter.SetActive(true);
        yield return new WaitForSeconds(5f);
        processingTwitter.SetActive(false);
    }
}
