/*
 * Blanks its UILabel with a single space at start. Callers must start EraseSoon as a coroutine to
 * blank it again after five seconds.
 */
using System;
using System.Collections;

[Serializable]
public class SelfEraseSoon : UnityEngine.MonoBehaviour
{
    public void Start() => gameObject.GetComponent<UILabel>().text = " ";
    
    public IEnumerator EraseSoon()
    {
        yield return new UnityEngine.WaitForSeconds(5f);
        gameObject.GetComponent<UILabel>().text = " ";
    }
}
