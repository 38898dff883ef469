/*
 * Deactivates its GameObject six seconds after start; the object is not destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelfDestructSoon : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(6f);
        gameObject.SetActive(false);
    }
}
