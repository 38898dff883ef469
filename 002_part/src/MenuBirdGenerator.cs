/*
 * Fills the menu with decorative birds. After a five-second delay, a coroutine clones one of three
 * bird prefabs at the origin, starts one of nine flight animations on it, and waits a random
 * interval before spawning the next bird. Each clone keeps flying under its own Animator, and
 * nothing here removes it.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class MenuBirdGenerator : MonoBehaviour
{
    public GameObject birdBlue;
    public GameObject birdGrey;
    public GameObject birdYellow;
    
    public IEnumerator Start()
    {
        // The spawning loop runs as its own coroutine, so Start finishes once the loop begins.
        yield return new WaitForSeconds(5f);
        StartCoroutine(MenuBirdsGo());
    }
    
    public void Update()
    {
    }
    
    public IEnumerator MenuBirdsGo()
    {
        // i starts at 1 and the loop stops when it reaches birdQuantity, so 999 birds spawn unless
        // this object is destroyed or disabled first, which ends the coroutine.
        var birdQuantity = 1000;
        GameObject birdClone = null;
        var intervalHigh = 5f;
        var intervalLow = 1.8f;
        var i = 1;
        while (i < birdQuantity)
        {
            // The int overload of Random.Range excludes its maximum, so birdColor is 1 to 3 and the
            // final else is never reached.
            var birdColor = Mathf.FloorToInt(UnityEngine.Random.Range(1, 4));
            if (birdColor == 1) birdClone = (GameObject) Object.Instantiate(birdBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
            else if (birdColor == 2) birdClone = (GameObject) Object.Instantiate(birdGrey, new Vector3(0f, 0f, 0f), Quaternion.identity);
            else if (birdColor == 3) birdClone = (GameObject) Object.Instantiate(birdYellow, new Vector3(0f, 0f, 0f), Quaternion.identity);
            else birdClone = (GameObject) Object.Instantiate(birdYellow, new Vector3(0f, 0f, 0f), Quaternion.identity);
            // flight is 1 to 9, which picks one of nine flight clips.
            var flight = Mathf.FloorToInt(UnityEngine.Random.Range(1, 10));
            if (flight == 1) birdClone.GetComponent<Animator>().Play("MenuFlight01");
            else if (flight == 2) birdClone.GetComponent<Animator>().Play("MenuFlight02");
            else if (flight == 3) birdClone.GetComponent<Animator>().Play("MenuFlight03");
            else if (flight == 4) birdClone.GetComponent<Animator>().Play("MenuFlight04");
            else if (flight == 5) birdClone.GetComponent<Animator>().Play("MenuFlight05");
            else if (flight == 6) birdClone.GetComponent<Animator>().Play("MenuFlight06");
            else if (flight == 7) birdClone.GetComponent<Animator>().Play("MenuFlight07");
            else if (flight == 8) birdClone.GetComponent<Animator>().Play("MenuFlight08");
            else if (flight == 9) birdClone.GetComponent<Animator>().Play("MenuFlight09");
            else birdClone.GetComponent<Animator>().Play("MenuFlight09");
            // An Animator speed of 1.1 plays the chosen flight path 10% faster than authored.
            birdClone.GetComponent<Animator>().speed = 1.1f;
            // The prefab needs a child named Model whose legacy Animation has a Flap clip;
            // otherwise this line throws and the coroutine stops. The wings flap at four times
            // their normal speed.
            birdClone.transform.Find("Model").animation["Flap"].speed = 4f;
            // Clones are named bird1, bird2 and so on, so each one gets a distinct name.
            birdClone.name = "bird" + i;
            // The float overload of Random.Range includes both ends, so each gap lies between 1.8
            // and 5 seconds.
            yield return new WaitForSeconds(UnityEngine.Random.Range(intervalLow, intervalHigh));
            i++;
        }
    }
}
