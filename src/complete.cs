/*
 * Finishes a level when an object tagged "Player" enters this trigger. It switches to the finish
 * cameras at once and removes the gameplay banner on the next frame. After 2 seconds ahoaho
 * freezes time, shows the complete panel and pause banner, shows one interstitial and raises
 * Levelcomplete. Update, still running at timeScale 0, then stores the scene's level as finished
 * for Levelmanager's lock screen.
 */
using UnityEngine;

public class complete : MonoBehaviour {
	
	
	/// <summary>
	/// Limits ahoaho to one full-screen ad per component instance, so a second trigger entry shows
	/// none.
	/// </summary>
	private bool adBool;
	
	
	
	
	private bool Levelcomplete;
	
	
	public GameObject hummercam;

	public GameObject rcccam;

	public GameObject jeepcamera;

	public GameObject pradocamera;

	public GameObject completepanel;
	
	// Use this for initialization
	void Start () {
		
		// Start turns off the three finish cameras so they appear only after the trigger.
		adBool = true;
		
		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();


		pradocamera.SetActive (false);
		
		jeepcamera.SetActive (false);
		
		hummercam.SetActive (false);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Levelcomplete ==true) {
			
			
			// A scene named LevelN stores "levelN" = 1, which hides the lock for level N+1 on the
			// select screen; for example, Level10 stores "level10". The final reset limits the
			// write to one frame.
			if(Application.loadedLevelName == "Level1" )
			{
				PlayerPrefs.SetInt ("level1",1);
			}
			Levelcomplete = false;
			
			if(Application.loadedLevelName == "Level2" )
			{
				PlayerPrefs.SetInt ("level2",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level3" )
			{
				PlayerPrefs.SetInt ("level3",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level4" )
			{
				PlayerPrefs.SetInt ("level4",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level5" )
			{
				PlayerPrefs.SetInt ("level5",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level6" )
			{
				PlayerPrefs.SetInt ("level6",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level7" )
			{
				PlayerPrefs.SetInt ("level7",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level8" )
			{
				PlayerPrefs.SetInt ("level8",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level9" )
			{
				PlayerPrefs.SetInt ("level9",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level10" )
			{
				PlayerPrefs.SetInt ("level10",1);
			}
			
			if(Application.loadedLevelName == "Level11" )
			{
				PlayerPrefs.SetInt ("level11",1);
			}
			
			if(Application.loadedLevelName == "Level12" )
			{
				PlayerPrefs.SetInt ("level12",1);
			}
			
			if(Application.loadedLevelName == "Level13" )
			{
				PlayerPrefs.SetInt ("level13",1);
			}
			
			if(Application.loadedLevelName == "Level14" )
			{
				PlayerPrefs.SetInt ("level14",1);
			}
			
			if(Application.loadedLevelName == "Level15" )
			{
				PlayerPrefs.SetInt ("level15",1);
			}
			Levelcomplete = false;
			
		}
		
		
		
		
		
	}
	
	
	
	public void  OnTriggerEnter (Collider col){
		
		if (col.tag == "Player") {

			rcccam.SetActive (false);
			
			pradocamera.SetActive (true);
			
			hummercam.SetActive (true);
			
			jeepcamera.SetActive (true);
			
			// With a 0-second delay panelend runs on the next frame and takes the gameplay banner
			// down.
			Invoke ("panelend" , 0f);
			
			// For 2 seconds the finish cameras run with time unfrozen, and then ahoaho sets
			// timeScale to 0.
			Invoke ("ahoaho" , 2f);
			
			
			
		}
	}






	
	public void panelend(){
		
		admob.Admob.Instance().removeNativeBanner("gameplay");
		
	}
	
	
	public void ahoaho(){
		
		Time.timeScale =0 ;



		completepanel.SetActive(true);
		admob.Admob.Instance().removeNativeBanner("gameplay");
		
		Levelcomplete = true;
		// GUImanager's next, restart and mainmenu remove this "modeplay1" banner.
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(285,140), admob.AdPosition.TOP_CENTER, 0,"YOUR_ADMOB_NATIVE_PAUSE_ID","modeplay1");
		
		if (adBool == true) {
			// Tries Heyzap first and falls back to a StartApp ad, then reloads that provider's ad.
			if (HZInterstitialAd.isAvailable("default") ) {
				HZInterstitialAd.show("default");
				HZInterstitialAd.fetch("default");
				adBool=false;
			}
			else if (adBool == true) {
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
				adBool=false;
			}
			else if (UnityEngine.Advertisements.Advertisement.IsReady()) {
				UnityEngine.Advertisements.Advertisement.Show();
				
				
				adBool=false;
			}
		}
		
	}
}
