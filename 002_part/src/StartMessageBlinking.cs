/*
 * Blinks a warning label with 0.5 seconds on and 0.05 seconds off. The object is destroyed after
 * four seconds, which ends the endless loop after about seven cycles.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class StartMessageBlinking : MonoBehaviour
{
    public IEnumerator Start()
    {
        Object.Destroy(gameObject, 4f);
        while (true)
        {
            GetComponent<UILabel>().text = "BIRDS APPROACHING FROM THE LEFT!";
            yield return new WaitForSeconds(0.5f);
            GetComponent<UILabel>().text = string.Empty;
            yield return new WaitForSeconds(0.05f);
        }
    }
}
