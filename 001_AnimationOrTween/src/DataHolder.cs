/*
 * Keeps public counts of birds killed and escaped, overall and per wave, shots fired, and the
 * boss's dying and dead flags.
 */
using UnityEngine;

public class DataHolder : MonoBehaviour {

	   public int birdsKilled = 0;
       public int birdsKilledInWave = 0;	
	   public int birdsEscaped = 0;
       public int birdsEscapedInWave = 0;	
	   public int shotsFired = 0;
       public bool bossDead = false;
	   public bool bossDying = false;
	
}
