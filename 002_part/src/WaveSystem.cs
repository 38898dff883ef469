/*
 * Runs a fifteen-wave bird-shooting round in a Unity scene. It shows an intro message and a 3-2-1
 * countdown, then starts the spawn coroutine for the current wave, and ends the game with a score
 * window. Update polls every frame: it reads kill, escape, shot and boss counts from the
 * DataHolder component on the object named "ScriptsHolder", and polls the ad flag on the
 * "_Adcolony" object. Shared state is the static WaveAt, waveOngoing and birdsEscaped, plus
 * birdQuantity, which the running WaveGo method sets. The path is Start, InitialCountdown and
 * WaveGoNN; then WaveOverCheck, the cleared window, BulletsAddAni and ContinueWavePressed lead to
 * the next countdown. Ten escapes, a dead boss or continuing past wave 15 ends in
 * NoBulletGameOver, and running out of bullets pauses time until an ad reward arrives.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WaveSystem : MonoBehaviour {

	/// <summary>
	/// InitialCountdown switches WaveCountdown on for the count and writes to UILabel components on
	/// WaveTitle and Countdown, so both objects must carry one.
	/// </summary>
	public GameObject WaveCountdown;
	public GameObject WaveTitle;
	public GameObject Countdown;
	public GameObject StartMsg;

	/// <summary>
	/// WaveOverCheck, BulletsCal and NoBulletGameOver only ever switch these windows on.
	/// ContinueWavePressed and AdWatchedCheck switch the wave-over and no-bullets windows back off.
	/// </summary>
	public GameObject WindowWaveOver;
	public GameObject WindowGameOver;
	public GameObject WindowNoBullets;

	public GameObject BossBar;

	/// <summary>
	/// Every spawn calls GetComponent&lt;Animator&gt;() and looks up a child named "Model" whose
	/// legacy Animation has a "Flap" state, so each of these prefabs needs both.
	/// </summary>
	public GameObject birdBlue01;
	public GameObject birdGrey01;
	public GameObject birdYellow01;
	public GameObject birdBoss;

	/// <summary>
	/// Number of birds the current wave spawns. The WaveGo method for the wave sets it before its
	/// first yield, and WaveOverCheck compares killed plus escaped birds in the wave against it.
	/// </summary>
	private int birdQuantity;

	private int birdsKilled = 0;
	/// <summary>
	/// Copied from DataHolder by EscapeBulbs each frame and never reset between waves, so it is the
	/// escape total for the whole game. Ten escapes ends the game in GameOverCheck.
	/// </summary>
	public static int birdsEscaped = 0;

	/// <summary>
	/// Copies of the per-wave counts on DataHolder. WaveOverCheck refreshes them each frame and
	/// zeroes the DataHolder fields when a wave is cleared.
	/// </summary>
	private int birdsKilledInWave = 0;
	private int birdsEscapedInWave = 0;

	/// <summary>
	/// Current wave number, 1 to 15, chosen in InitialCountdown's switch. It is static, so it keeps
	/// its value across scene loads, and Start sets it back to 1.
	/// </summary>
	public static int WaveAt = 1;
	/// <summary>
	/// Static flag that gates both the wave-cleared check and the game-over check. It is
	/// false during countdowns and result windows.
	/// </summary>
	public static bool waveOngoing = false;

	/// <summary>
	/// One bulb per escape. When the escape total reaches n, EscapeBulbs blinks bulbLitn, so the
	/// ten bulbs match the ten-escape game-over limit.
	/// </summary>
	public GameObject bulbLit1;
	public GameObject bulbLit2;
	public GameObject bulbLit3;
	public GameObject bulbLit4;
	public GameObject bulbLit5;
	public GameObject bulbLit6;
	public GameObject bulbLit7;
	public GameObject bulbLit8;
	public GameObject bulbLit9;
	public GameObject bulbLit10;

	/// <summary>
	/// Labels on the result windows. WaveOverCheck fills the first; NoBulletGameOver fills the
	/// kills, accuracy, formula, score and boss fields.
	/// </summary>
	public GameObject waveTextTitle;
	public GameObject numKillsDisplay;
	public GameObject numAccurDisplay;
	public GameObject numScoreDisplay;
	public GameObject numFormuDisplay;
	public GameObject numKillsBossDisplay;


	/// <summary>
	/// Starting ammunition. BulletsCal lowers it by one per frame in which the shot count rises,
	/// and BulletsAddAni raises it one at a time.
	/// </summary>
	public int bulletsLeft = 20;
	public GameObject waveBulletAdded;
	public GameObject bulletLeftDisplay;
	/// <summary>
	/// Bullets given by the next BulletsAddAni run. InitialCountdown sets it per wave, so the
	/// wave-cleared window shows the amount for the wave just played. An advert gives 10 through it
	/// and then puts the wave's amount back.
	/// </summary>
	public int bulletsAdded;
	/// <summary>
	/// DataHolder's shot total as read this frame and last frame. BulletsCal compares the two to
	/// notice new shots.
	/// </summary>
	public int shotsFired;
	public int oldShotsFired;
	/// <summary>
	/// Guards the no-bullets window so it opens once, instead of on every frame that bulletsLeft
	/// stays at or below zero. AdWatchedCheck sets it back to true.
	/// </summary>
	public bool bulletsWindowOnce = true;

	/// <summary>
	/// The methods play these clips through the component's `audio` property, so an AudioSource
	/// must be on the same object.
	/// </summary>
	public AudioClip addBulletTickSFX;
	public AudioClip birdEscapeSFX;
	public AudioClip blipCountdownSFX;
	public AudioClip blipCountdownLastSFX;
	public AudioClip windowPopSFX;
	
	public int highScore;

	/// <summary>
	/// Found by name in Start. AdWatchedCheck reads and clears the AdcolonyInterstitial.adWatched
	/// flag on it every frame.
	/// </summary>
	private GameObject adcolonyHolder;
	
	/// <summary>
	/// Runs as a coroutine. With the waits below, the first wave's birds start about 8 seconds
	/// after the scene loads: 1 s, then 4 s with the start message, then the 3 s countdown.
	/// </summary>
	IEnumerator Start () {
	
		// Both fields are static and survive a return to the menu and a new load, so they are
		// reset here.
		WaveAt = 1;
		waveOngoing = false;
		
		adcolonyHolder = GameObject.Find("_Adcolony");
	
		bulletLeftDisplay.GetComponent<UILabel>().text = bulletsLeft.ToString();
		// Clears any flag left over from an earlier game, so AdWatchedCheck does not grant bullets
		// on the first frame.
		adcolonyHolder.GetComponent<AdcolonyInterstitial>().adWatched = false;
		
		yield return new WaitForSeconds(1f);
		StartMsg.SetActive(true);
		yield return new WaitForSeconds(4f);
		StartCoroutine(InitialCountdown());
	}
	
	/// <summary>
	/// Order matters: EscapeBulbs refreshes the static birdsEscaped before WaveOverCheck and
	/// GameOverCheck read it in the same frame.
	/// </summary>
	void Update(){
	
		EscapeBulbs();
		// A new check starts every frame. Each check clears waveOngoing before its first wait,
		// which keeps the copies started in later frames from passing the test again.
		StartCoroutine(WaveOverCheck());
		StartCoroutine(GameOverCheck());
		// Update keeps running while Time.timeScale is 0, so BulletsCal and AdWatchedCheck still
		// work while the no-bullets window has the game paused.
		BulletsCal();
		
		AdWatchedCheck();
	}

	/// <summary>
	/// Counts 3, 2, 1 with a blip each second, then plays the last blip and starts the wave, about
	/// 3 seconds after the call. It is started from Start and from ContinueWavePressed.
	/// </summary>
	public IEnumerator InitialCountdown () {
		
		WaveCountdown.SetActive(true);
		WaveTitle.GetComponent<UILabel>().text = "WAVE " + WaveAt;
		for (int i = 3; i > 0; i--) 
		{
			Countdown.GetComponent<UILabel>().text = i.ToString();
			audio.clip = blipCountdownSFX;
			audio.PlayOneShot(blipCountdownSFX, 0.9f);
			yield return new WaitForSeconds (1f);
		}
		audio.clip = blipCountdownLastSFX;
		audio.PlayOneShot(blipCountdownLastSFX,1);
		// StartCoroutine runs the spawn coroutine up to its first yield at once, so birdQuantity
		// already holds the new wave's size before any Update can run WaveOverCheck with the flag
		// now true.
		waveOngoing = true;
		WaveCountdown.SetActive(false);
		
		// Besides starting the spawns, each case sets bulletsAdded, the reward WaveOverCheck shows
		// and hands out when this wave is cleared. For example, clearing wave 4 adds 12 and
		// clearing wave 14 adds 40.
		switch(WaveAt){
		case 1:	
			StartCoroutine(WaveGo01()); bulletsAdded = 10;
			break;
		case 2:	
			StartCoroutine(WaveGo02()); bulletsAdded = 10;
			break;
		case 3:	
			StartCoroutine(WaveGo03()); bulletsAdded = 10;
			break;
		case 4:	
			StartCoroutine(WaveGo04()); bulletsAdded = 12;
			break;
		case 5:	
			StartCoroutine(WaveGo05()); bulletsAdded = 12;
			break;
		case 6:	
			StartCoroutine(WaveGo06()); bulletsAdded = 14;
			break;
		case 7:	
			StartCoroutine(WaveGo07()); bulletsAdded = 16;
			break;
		case 8:	
			StartCoroutine(WaveGo08()); bulletsAdded = 18;
			break;
		case 9:	
			StartCoroutine(WaveGo09()); bulletsAdded = 18;
			break;
		case 10:	
			StartCoroutine(WaveGo10()); bulletsAdded = 18;
			break;
		case 11:	
			StartCoroutine(WaveGo11()); bulletsAdded = 18;
			break;
		case 12:	
			StartCoroutine(WaveGo12()); bulletsAdded = 18;
			break;
		case 13:	
			StartCoroutine(WaveGo13()); bulletsAdded = 18;
			break;
		case 14:	
			StartCoroutine(WaveGo14()); bulletsAdded = 40;
			break;
		case 15:	
			// The boss wave is a plain method call, not a coroutine, and bulletsAdded keeps the
			// value set for wave 14.
			WaveGo15();
			break;
		}
	}
	
	/// <summary>
	/// Started once per frame from Update. Nothing happens unless a wave is running, every bird of
	/// the wave is killed or escaped, and fewer than ten birds have escaped in all.
	/// </summary>
	public IEnumerator WaveOverCheck () {
		
		bool bossDying = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().bossDying;
		// While the boss is dying, the wave is not treated as cleared; the boss's death is handled
		// by GameOverCheck through bossDead.
		if (bossDying) {yield break;}
		
		
		birdsKilledInWave = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().birdsKilledInWave;
		birdsEscapedInWave = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().birdsEscapedInWave;
		if(!bossDying){
			// Example: wave 2 spawns 7 birds, so 5 kills plus 2 escapes gives 7 >= 7 and clears
			// it. The birdsEscaped < 10 test lets GameOverCheck take the frame when the tenth
			// escape also ends the wave.
			if(waveOngoing && (birdsKilledInWave+birdsEscapedInWave) >= birdQuantity && birdsEscaped < 10)
			{
				// Cleared before the wait, so the copies of this check started in the next frames
				// fail the waveOngoing test and only one window opens.
				waveOngoing = false;
				yield return new WaitForSeconds (1f);
				
				WindowWaveOver.SetActive(true);
				waveTextTitle.GetComponent<UILabel>().text = "WAVE " + WaveAt + " CLEARED!";
				waveBulletAdded.GetComponent<UILabel>().text = bulletsAdded + " BULLETS ADDED.";
				// Zeroing the DataHolder counts here lets the next wave's sum start from zero. If
				// they were not zeroed, the next wave would be cleared at once.
				birdsKilledInWave = 0;
				GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().birdsKilledInWave = 0;
				GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().birdsEscapedInWave = 0;
				audio.clip = windowPopSFX;
				audio.PlayOneShot(windowPopSFX,0.75f);

				yield return new WaitForSeconds (0.5f);
				// The bullet reward ticks in half a second after the window pops up.
				StartCoroutine(BulletsAddAni());
			}
		}
	}

	/// <summary>
	/// Polled every frame. When an ad has been watched, it grants 10 bullets, closes the no-bullets
	/// window, unpauses the game and re-arms that window for the next time ammunition runs out.
	/// </summary>
	public void AdWatchedCheck() {
		
		if(adcolonyHolder.GetComponent<AdcolonyInterstitial>().adWatched){
			// BulletsAddAni reads bulletsAdded as it starts, so the wave's amount goes back at once.
			int waveBullets = bulletsAdded;
			bulletsAdded = 10;
			StartCoroutine(BulletsAddAni());
			bulletsAdded = waveBullets;
			adcolonyHolder.GetComponent<AdcolonyInterstitial>().adWatched = false;
			// Ammunition is granted through the same animation as a wave reward, so the display
			// counts up from the current value.
			WindowNoBullets.SetActive(false);
			// If the wave-cleared window is open, the next wave is started as if Continue had been
			// pressed.
			if(WindowWaveOver.activeSelf)StartCoroutine(ContinueWavePressed());
			// Undoes the pause set by BulletsCal. BulletsAddAni waits in scaled time, so its ticks
			// after the first would not advance while the timescale stays 0.
			Time.timeScale = 1;
			bulletsWindowOnce = true;
		}
	}
	
	/// <summary>
	/// Adds bulletsAdded bullets one tick at a time, 0.07 s apart in scaled time. For example, 18
	/// bullets take about 1.26 s. The first bullet is added before the first wait, so bulletsLeft
	/// rises above zero in the same frame the coroutine starts.
	/// </summary>
	public IEnumerator BulletsAddAni () {
		
		for (int i = bulletsAdded; i > 0; i--) 
			{
			bulletsLeft++;
			bulletLeftDisplay.GetComponent<UILabel>().text = bulletsLeft.ToString();
			audio.clip = addBulletTickSFX;
			audio.PlayOneShot(addBulletTickSFX,0.8f);
			yield return new WaitForSeconds (0.07f);

			}

	}
	
	/// <summary>
	/// Compares the previous static total with DataHolder's current one, and when it grew, blinks
	/// the bulb for the new total.
	/// </summary>
	public void EscapeBulbs(){
		
		int birdsEscapedOld = birdsEscaped;
		birdsEscaped = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().birdsEscaped;
		
		// If the total jumps by more than one in a frame, only the bulb for the new total blinks.
		// A total above 10 matches no case.
		if(birdsEscaped > birdsEscapedOld){
			switch(birdsEscaped){
			case 1:
				StartCoroutine(EscapeBulbBlinks(bulbLit1));
				break;
			case 2:
				StartCoroutine(EscapeBulbBlinks(bulbLit2));
				break;
			case 3:
				StartCoroutine(EscapeBulbBlinks(bulbLit3));
				break;
			case 4:
				StartCoroutine(EscapeBulbBlinks(bulbLit4));
				break;
			case 5:
				StartCoroutine(EscapeBulbBlinks(bulbLit5));
				break;
			case 6:
				StartCoroutine(EscapeBulbBlinks(bulbLit6));
				break;
			case 7:
				StartCoroutine(EscapeBulbBlinks(bulbLit7));
				break;
			case 8:
				StartCoroutine(EscapeBulbBlinks(bulbLit8));
				break;
			case 9:
				StartCoroutine(EscapeBulbBlinks(bulbLit9));
				break;
			case 10:
				StartCoroutine(EscapeBulbBlinks(bulbLit10));
				break;
			}
		}
	}
	
	/// <summary>
	/// Plays the escape sound at lowered pitch and blinks the bulb eight times, 0.05 s off and
	/// 0.075 s on, so the bulb is lit again after about 1 s.
	/// </summary>
	public IEnumerator EscapeBulbBlinks(GameObject bulbLight){
		
		audio.clip = birdEscapeSFX;
		// The pitch stays on the AudioSource until the blinks end, when it is set back.
		audio.pitch = 0.667f;
		audio.PlayOneShot(birdEscapeSFX,0.75f);
		
		for(int i = 8; i > 0; i--){
			
			bulbLight.SetActive(false);
			yield return new WaitForSeconds (0.05f);
			bulbLight.SetActive(true);
			yield return new WaitForSeconds (0.075f);
		
		}
		// Puts the shared AudioSource back to normal pitch. Sounds played from elsewhere during
		// the blinks use the lowered pitch.
		audio.pitch = 1;
	}
	
	/// <summary>
	/// The timescale may still be 0 from the no-bullets window, so it is set to 1 before the menu
	/// scene loads.
	/// </summary>
	public void GameOverContinueButton () {
		Time.timeScale = 1;
		Application.LoadLevel("MainMenu");
	}
	
	public void ShowGameOverButton(){
		
	}
	
	public void WatchAdsPressed(){
		
	}
	
	/// <summary>
	/// Used by the wave-cleared window. It advances WaveAt before the countdown, so the countdown
	/// shows and starts the next wave. Wave 15 is the last, so continuing from it ends the game.
	/// </summary>
	public IEnumerator ContinueWavePressed () {
		// WaitForSeconds below counts scaled time, so a timescale left at 0 would stop this
		// coroutine before the next countdown.
		Time.timeScale = 1;
		
			WindowWaveOver.SetActive(false);
			// Continuing from the last wave shows the final score instead of a new countdown.
			if(WaveAt == 15){NoBulletGameOver(); yield break;}
			WaveAt++;
			yield return new WaitForSeconds (1f);
			StartCoroutine(InitialCountdown());
			waveOngoing = true;
	}
	
	/// <summary>
	/// Runs every frame. It spends one bullet when DataHolder's shot total has risen since the last
	/// frame, and opens the no-bullets window when ammunition reaches zero.
	/// </summary>
	public void BulletsCal () {
		
		oldShotsFired = shotsFired;
		shotsFired = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().shotsFired;
		
		// Any rise counts as one bullet. If the total goes from 4 to 6 within one frame,
		// bulletsLeft drops by only 1.
		if(shotsFired > oldShotsFired){
			bulletsLeft--;	
			bulletLeftDisplay.GetComponent<UILabel>().text = bulletsLeft.ToString();
		}
		
		// bulletsWindowOnce keeps this block to one run until AdWatchedCheck re-arms it.
		if(bulletsLeft <= 0 && bulletsWindowOnce){
			WindowNoBullets.SetActive(true);
			audio.clip = windowPopSFX;
			audio.PlayOneShot(windowPopSFX,0.75f);
			// Pausing time stops the spawn coroutines and every WaitForSeconds in this class until
			// something sets the timescale back to 1.
			Time.timeScale = 0;
			bulletsWindowOnce = false;
		}
	}
	
	/// <summary>
	/// Started each frame from Update. During a wave, ten escapes in all or a dead boss shows the
	/// game-over window one second later.
	/// </summary>
	public IEnumerator GameOverCheck () {
		
		bool bossDead = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().bossDead;
		if(waveOngoing && (birdsEscaped >= 10 || bossDead)){
			// Cleared before the wait, so the copies started in later frames skip the block and
			// the score window opens once.
			waveOngoing = false;
			yield return new WaitForSeconds(1f);
			NoBulletGameOver();
		}
	}
	
	/// <summary>
	/// Called from GameOverCheck and from ContinueWavePressed after wave 15. It opens the score
	/// window, stops the wave flag, computes the score from DataHolder's totals and stores a new
	/// high score.
	/// </summary>
	public void NoBulletGameOver () {
		
		WindowGameOver.SetActive(true);
		waveOngoing = false;

		bool bossDead = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().bossDead;
		int birdsKill = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().birdsKilled;
		float shotsFire = GameObject.Find("ScriptsHolder").GetComponent<DataHolder>().shotsFired;
		
		// Accuracy is kills per shot as a percentage with two decimals, and 0 when no shot was
		// fired, which avoids dividing by zero. Example: 37 kills and 52 shots give 370000 / 52 =
		// 7115.38, rounded to 7115, then divided by 100 to get 71.15.
		float accur = shotsFire > 0 ? Mathf.Round(10000*birdsKill/shotsFire)/100 : 0;
		
		int bossNum; 
		int scoreNum;
		
		numKillsDisplay.GetComponent<UILabel>().text = birdsKill.ToString();
		numAccurDisplay.GetComponent<UILabel>().text = accur.ToString() +"%";
		if(bossDead){
			numKillsBossDisplay.GetComponent<UILabel>().text = "YES";
			bossNum = 50;
		}else{
			numKillsBossDisplay.GetComponent<UILabel>().text = "NO";
			bossNum = 0;
		}
		
		// Shows the three score parts: 10 per kill, accuracy rounded to a whole number, and 50 if
		// the boss was killed.
		numFormuDisplay.GetComponent<UILabel>().text = "( " + birdsKill*10 + " + " + Mathf.RoundToInt(accur) + " + " + bossNum+ " )";
		
		// Continuing the example with no boss kill: 37 * 10 + 71 + 0 = 441.
		scoreNum = birdsKill*10+ Mathf.RoundToInt(accur) + bossNum;
		numScoreDisplay.GetComponent<UILabel>().text = scoreNum.ToString();
		
		int oldHighScore;	
		oldHighScore = PlayerPrefs.GetInt("highScore");
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first game that scores above zero
		// stores its score.
		if(scoreNum > (oldHighScore))PlayerPrefs.SetInt("highScore", scoreNum);

		audio.clip = windowPopSFX;
		audio.PlayOneShot(windowPopSFX,0.333f);
	}

	//WAVES HERE////////////////////////
	public IEnumerator WaveGo01 () {
		// Wave 1 spawns five blue birds that all follow the Flight01 path, one every 2 to 3
		// seconds. Setting birdQuantity before the first yield makes it visible to WaveOverCheck
		// in the same frame.
		birdQuantity = 5;
		GameObject birdClone = null;
		
		float intervalHigh = 3.0f;
		float intervalLow = 2f;
		
		// Runs i from 1 to birdQuantity, and i also numbers the clone's name.
		for (int i = 1; i < (birdQuantity+1); i++) {
			
				// Each bird is created at the world origin with no rotation. Where it goes
				// afterwards is left to the Animator state played next.
				birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
				birdClone.GetComponent<Animator>().Play("Flight01");
				birdClone.GetComponent<Animator>().speed = 1;
				// Sets the wing-flap playback rate of the "Model" child, separate from the
				// Animator speed set on the line above.
				birdClone.transform.Find("Model").animation["Flap"].speed = 4;
				birdClone.name = "bird"+i;
			
			// Random.Range with float bounds can return either bound, so each gap lies between 2
			// and 3 seconds.
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo02 () {
		// Wave 2 spawns seven yellow birds, each on a random path from Flight01 to Flight03, at a
		// slightly faster Animator speed.
		birdQuantity = 7;
		GameObject birdClone = null;
		
		float intervalHigh = 3.0f;
		float intervalLow = 2f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			// Random.Range with int bounds excludes the upper one, so rand is 1, 2 or 3 and one of
			// the first three branches runs.
			int rand = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight01");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight02");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight03");
			else birdClone.GetComponent<Animator>().Play("Flight01");

			birdClone.GetComponent<Animator>().speed = 1.1f;

			birdClone.transform.Find("Model").animation["Flap"].speed = 4;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo03 () {
		// Wave 3 spawns eight grey birds on paths Flight02 to Flight05, with gaps narrowed to 2 to
		// 2.5 seconds.
		birdQuantity = 8;
		GameObject birdClone = null;
		
		float intervalHigh = 2.5f;
		float intervalLow = 2f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			int rand = Mathf.FloorToInt(UnityEngine.Random.Range(1,5));
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight02");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight03");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight05");
			else birdClone.GetComponent<Animator>().Play("Flight05");

			birdClone.GetComponent<Animator>().speed = 1.2f;

			birdClone.transform.Find("Model").animation["Flap"].speed = 4;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo04 () {
		// From this wave on, the species is also random. rand1 is 1 to 3 and picks blue, grey or
		// yellow, and each later wave keeps that three-way pick.
		birdQuantity = 8;
		GameObject birdClone = null;
		
		float intervalHigh = 2.1f;
		float intervalLow = 1.8f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;

			
			// rand is 1 to 4 here and selects Flight03 to Flight06.
			int rand = Mathf.FloorToInt(UnityEngine.Random.Range(1,5));
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight03");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight05");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight06");
			else birdClone.GetComponent<Animator>().Play("Flight06");

			birdClone.GetComponent<Animator>().speed = 1.3f;

			birdClone.transform.Find("Model").animation["Flap"].speed = 4;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo05 () {
		// Wave 5 spawns nine mixed birds on paths Flight04 to Flight07, with gaps of 1 to 2
		// seconds and a faster wing flap of 5.
		birdQuantity = 9;
		GameObject birdClone = null;
		
		float intervalHigh = 2f;
		float intervalLow = 1f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;

			
			int rand = Mathf.FloorToInt(UnityEngine.Random.Range(1,5));
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight05");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight07");
			else birdClone.GetComponent<Animator>().Play("Flight07");

			birdClone.GetComponent<Animator>().speed = 1.4f;

			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo06 () {
		// Wave 6 spawns ten mixed birds. The path is chosen by spawn order rather than at random.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 2.4f;
		float intervalLow = 1.8f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;

			// rand is the spawn index, so the path sequence is fixed: bird 1 flies Flight08, bird
			// 2 Flight04, and so on to bird 10 on Flight08. Only the species varies between games.
			int rand = i;
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight08");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight05");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 5)birdClone.GetComponent<Animator>().Play("Flight05");
			else if(rand == 6)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 7)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 8)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 9)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 10)birdClone.GetComponent<Animator>().Play("Flight08");
			else birdClone.GetComponent<Animator>().Play("Flight04");

			birdClone.GetComponent<Animator>().speed = 1.25f;

			birdClone.transform.Find("Model").animation["Flap"].speed = 4;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo07 () {
		// Wave 7 has the same count and timing as wave 6, with its own fixed path sequence over
		// Flight06 to Flight08.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 2.4f;
		float intervalLow = 1.8f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			int rand = i;
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight08");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 5)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 6)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 7)birdClone.GetComponent<Animator>().Play("Flight08");
			else if(rand == 8)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 9)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 10)birdClone.GetComponent<Animator>().Play("Flight08");
			else birdClone.GetComponent<Animator>().Play("Flight07");
			
			birdClone.GetComponent<Animator>().speed = 1.25f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo08 () {
		// Wave 8 spawns ten mixed birds on a random choice of Flight08, Flight13 or Flight12,
		// spaced 1.9 to 2 seconds apart.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 2f;
		float intervalLow = 1.9f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			int rand = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight08");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight13");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight12");
			else birdClone.GetComponent<Animator>().Play("Flight12");
			
			birdClone.GetComponent<Animator>().speed = 1.3f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo09 () {
		// Wave 9 uses random paths Flight09, Flight12 or Flight15, with wider gaps of 2.5 to 3
		// seconds.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 3f;
		float intervalLow = 2.5f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			int rand = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight09");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight12");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight15");
			else birdClone.GetComponent<Animator>().Play("Flight12");
			
			birdClone.GetComponent<Animator>().speed = 1.3f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo10 () {
		// Wave 10 uses a fixed path sequence by spawn index. Its Animator speed of 1.9 is the
		// highest of any wave.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 2.2f;
		float intervalLow = 1.5f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			
			int rand = i;
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight01");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 5)birdClone.GetComponent<Animator>().Play("Flight05");
			else if(rand == 6)birdClone.GetComponent<Animator>().Play("Flight12");
			else if(rand == 7)birdClone.GetComponent<Animator>().Play("Flight03");
			else if(rand == 8)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 9)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 10)birdClone.GetComponent<Animator>().Play("Flight06");
			else birdClone.GetComponent<Animator>().Play("Flight02");
			
			birdClone.GetComponent<Animator>().speed = 1.9f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo11 () {
		// Wave 11 uses a fixed path sequence over Flight02 to Flight13, with gaps of 1.9 to 3
		// seconds.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 3f;
		float intervalLow = 1.9f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			
			int rand = i;
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight10");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight03");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight05");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight11");
			else if(rand == 5)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 6)birdClone.GetComponent<Animator>().Play("Flight13");
			else if(rand == 7)birdClone.GetComponent<Animator>().Play("Flight02");
			else if(rand == 8)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 9)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 10)birdClone.GetComponent<Animator>().Play("Flight11");
			else birdClone.GetComponent<Animator>().Play("Flight02");
			
			birdClone.GetComponent<Animator>().speed = 1.35f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo12 () {
		// Wave 12 keeps wave 11's timing and speed, with a fixed sequence weighted toward
		// Flight13.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 3f;
		float intervalLow = 1.9f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			
			int rand = i;
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight13");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight03");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight11");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight13");
			else if(rand == 5)birdClone.GetComponent<Animator>().Play("Flight05");
			else if(rand == 6)birdClone.GetComponent<Animator>().Play("Flight14");
			else if(rand == 7)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 8)birdClone.GetComponent<Animator>().Play("Flight13");
			else if(rand == 9)birdClone.GetComponent<Animator>().Play("Flight04");
			else if(rand == 10)birdClone.GetComponent<Animator>().Play("Flight15");
			else birdClone.GetComponent<Animator>().Play("Flight13");
			
			birdClone.GetComponent<Animator>().speed = 1.35f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo13 () {
		// Wave 13 uses a fixed sequence mostly over Flight09 to Flight15, with gaps of 1.8 to 2.8
		// seconds.
		birdQuantity = 10;
		GameObject birdClone = null;
		
		float intervalHigh = 2.8f;
		float intervalLow = 1.8f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			
			int rand = i;
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight09");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight06");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight13");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight10");
			else if(rand == 5)birdClone.GetComponent<Animator>().Play("Flight07");
			else if(rand == 6)birdClone.GetComponent<Animator>().Play("Flight15");
			else if(rand == 7)birdClone.GetComponent<Animator>().Play("Flight11");
			else if(rand == 8)birdClone.GetComponent<Animator>().Play("Flight14");
			else if(rand == 9)birdClone.GetComponent<Animator>().Play("Flight12");
			else if(rand == 10)birdClone.GetComponent<Animator>().Play("Flight15");
			else birdClone.GetComponent<Animator>().Play("Flight13");
			
			birdClone.GetComponent<Animator>().speed = 1.35f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}

	public IEnumerator WaveGo14 () {
		// Wave 14 spawns twelve birds, the most of any wave. With gaps of at least 2.2 s, the last
		// bird appears no sooner than 11 * 2.2 = 24.2 s after the first.
		birdQuantity = 12;
		GameObject birdClone = null;
		
		float intervalHigh = 2.9f;
		float intervalLow = 2.2f;
		
		for (int i = 1; i < (birdQuantity+1); i++) {
			
			int rand1 = Mathf.FloorToInt(UnityEngine.Random.Range(1,4));
			if(rand1 == 1)birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 2)birdClone = Instantiate(birdGrey01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else if(rand1 == 3)birdClone = Instantiate(birdYellow01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			else birdClone = Instantiate(birdBlue01, new Vector3(0,0,0), Quaternion.identity) as GameObject;
			
			
			// The sequence covers all twelve spawn indexes, each with its own path.
			int rand = i;
			if(rand == 1)birdClone.GetComponent<Animator>().Play("Flight14");
			else if(rand == 2)birdClone.GetComponent<Animator>().Play("Flight15");
			else if(rand == 3)birdClone.GetComponent<Animator>().Play("Flight08");
			else if(rand == 4)birdClone.GetComponent<Animator>().Play("Flight10");
			else if(rand == 5)birdClone.GetComponent<Animator>().Play("Flight11");
			else if(rand == 6)birdClone.GetComponent<Animator>().Play("Flight10");
			else if(rand == 7)birdClone.GetComponent<Animator>().Play("Flight11");
			else if(rand == 8)birdClone.GetComponent<Animator>().Play("Flight14");
			else if(rand == 9)birdClone.GetComponent<Animator>().Play("Flight09");
			else if(rand == 10)birdClone.GetComponent<Animator>().Play("Flight12");
			else if(rand == 11)birdClone.GetComponent<Animator>().Play("Flight15");
			else if(rand == 12)birdClone.GetComponent<Animator>().Play("Flight13");
			else birdClone.GetComponent<Animator>().Play("Flight12");
			
			birdClone.GetComponent<Animator>().speed = 1.4f;
			
			birdClone.transform.Find("Model").animation["Flap"].speed = 5;
			
			birdClone.name = "bird"+i;
			
			yield return new WaitForSeconds (UnityEngine.Random.Range(intervalLow,intervalHigh));
		}
	}
	
	/// <summary>
	/// The last wave spawns one boss, so birdQuantity is 1. Its end is settled by GameOverCheck
	/// through bossDead, while WaveOverCheck waits as long as bossDying is set.
	/// </summary>
	public void WaveGo15(){
		
		birdQuantity = 1;
		
		GameObject birdBoss01;
		
		birdBoss01 = Instantiate(birdBoss, new Vector3(0,0,0), Quaternion.identity) as GameObject;
				
		
		birdBoss01.GetComponent<Animator>().Play("FlightBOSS");
		birdBoss01.GetComponent<Animator>().speed = 1f;
		birdBoss01.transform.Find("Model").animation["Flap"].speed = 3;
		// The boss is named "birdBoss", unlike the numbered names given to regular birds.
		birdBoss01.name = "birdBoss";
		
		// Shows the boss bar; nothing in this class hides it again.
		BossBar.SetActive(true);
	}
}
