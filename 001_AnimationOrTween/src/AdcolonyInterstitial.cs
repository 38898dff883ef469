using UnityEngine;

public class AdcolonyInterstitial : MonoBehaviour {
	
	/// Place your AdColony APP_ID here. Obtain from the Apps page, or by using the API:
	/// https://clients.adcolony.com/api/v1/apps?oauth_token=YOUR_TOKEN&iso=YOUR_APPS_ISO
	private const string APP_ID = "YOUR_ADCOLONY_APP_ID";
	
	/// Place your AdColony Zone IDs here. Obtain from the Apps page, or by using the API.
	private const string VIDEO_ZONE_ID_01 = "YOUR_VIDEO_ZONE_ID_01";
	private const string VIDEO_ZONE_ID_02 = "YOUR_VIDEO_ZONE_ID_02";
	private const string VIDEO_ZONE_ID_03 = "YOUR_VIDEO_ZONE_ID_03";
	
	public Camera mainCam; 
	public GameObject txtNoAds;
	
	private GameObject txtNoBulletNoAds;
	private GameObject txtEndWaveNoAds;
	public bool adWatched;
	
	void Awake(){
	
		// Prevent this object from being destroyed between scenes, so that ads can continue
		// to play in the background even if the player navigates away from the ad view.
		GameObject.DontDestroyOnLoad(this.transform.gameObject);	
	}
	
	void Start () {
		Initialize();
	}

	
	public void Initialize ()
	{
	  AdColony.OnVideoFinished = OnVideoFinished;
	  AdColony.Configure("version:1.0,store:google", 
						 APP_ID, 
						 VIDEO_ZONE_ID_01, 
						 VIDEO_ZONE_ID_02, 
						 VIDEO_ZONE_ID_03);		
	}	

    public void PlayInterstitial01()
    {
        PlayAVideo(VIDEO_ZONE_ID_01);
    }
	
	//bonus bullet
	public void PlayV4VC_01()
	{
		PlayAVideo(VIDEO_ZONE_ID_02);
	}
	
	//end wave
	public void PlayV4VC_02()
	{
		PlayAVideo(VIDEO_ZONE_ID_03);
	}
	
	public void PlayAVideo(string zoneID)
	{
		// Cleared before every attempt, so a true value only ever reflects the callback for the
		// latest request.
		adWatched = false;
		if (AdColony.IsVideoAvailable(zoneID))
		{
			// Pausing time and music here relies on OnVideoFinished to undo both; nothing else on
			// this path restores them.
			Time.timeScale = 0f;
	        if (mainCam)
	        {
				mainCam.audio.Pause();
	        }			
			AdColony.ShowVideoAd(zoneID);
			
		}else{
			// display message - No Ads
			if(txtNoAds){txtNoAds.SetActive(true);}	
			// Absolute scene paths: if either window is renamed or inactive, Find returns null and
			// that label is just skipped.
			txtNoBulletNoAds = GameObject.Find("/UI Root/Camera/Center/WindowNoBullets/textNoBulletNoAds");
			if(txtNoBulletNoAds){
				txtNoBulletNoAds.GetComponent<UILabel>().text = "NO VIDEO AVAILABLE AT THE MOMENT.";	
			}	
			
			txtEndWaveNoAds = GameObject.Find("/UI Root/Camera/Center/WindowWaveOver/textWaveEndNoAds");
			if(txtEndWaveNoAds){
				txtEndWaveNoAds.GetComponent<UILabel>().text = "NO VIDEO AVAILABLE AT THE MOMENT.";	
			}
		}	
	}
	
	void OnVideoFinished(bool ad_was_shown)
    {
        Debug.Log("On Video Finished");
    	// Restores time scale and music whether or not the ad was actually shown, since
    	// ad_was_shown is ignored.
    	Time.timeScale = 1f;
        if (mainCam)
        {
			mainCam.audio.Play();
        }
		adWatched = true;
    }	
}
