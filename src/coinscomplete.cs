/*
 * Finishes a level once the player has collected x coins. Update compares x with the shared
 * coins.y count. On a match it swaps from the driving camera to the finish cameras and schedules
 * done 2 seconds later. done freezes time, shows the complete panel, resets the count, shows one
 * interstitial and raises Levelcomplete. The next Update, which still runs at timeScale 0, saves
 * the scene's level as finished.
 */
using UnityEngine;

public class coinscomplete : MonoBehaviour {


	/// <summary>
	/// Limits done to one full-screen ad per component instance.
	/// </summary>
	private bool adBool;




	private bool Levelcomplete;

	/// <summary>
	/// The number of coins needed to finish. coins.y rises in whole steps, so only a whole number
	/// can match. With x at 0 the match holds from the first frame.
	/// </summary>
	public float x;

	public GameObject rcccam;

	public GameObject hummercam;

	public GameObject jeepcamera;

	public GameObject pradocamera;

	public GameObject completepanel;


	// Use this for initialization
	void Start () {
	
		adBool = true;
		// The count outlives a restart or a level left midway, so each level starts it from zero.
		coins.y = 0;

		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();


		// Only rcccam stays on during play; the match in Update turns it off and the other three
		// on.
		pradocamera.SetActive (false);

		jeepcamera.SetActive (false);
		
		hummercam.SetActive (false);



	}
	
	// Update is called once per frame
	void Update () {
	
		if (Levelcomplete ==true) {
			
			
			// For a scene named LevelN this stores "levelN" = 1, which Levelmanager reads to hide
			// lockN+1. For example, Level5 stores "level5" and hides lock6. Clearing the flag
			// makes the save happen only once.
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
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level11" )
			{
				PlayerPrefs.SetInt ("level11",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level12" )
			{
				PlayerPrefs.SetInt ("level12",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level13" )
			{
				PlayerPrefs.SetInt ("level13",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level14" )
			{
				PlayerPrefs.SetInt ("level14",1);
			}
			Levelcomplete = false;
			
			
			if(Application.loadedLevelName == "Level15" )
			{
				PlayerPrefs.SetInt ("level15",1);
			}
			Levelcomplete = false;
			
		
			
		}





		if (x == coins.y) {
			
			
			
			rcccam.SetActive (false);

			pradocamera.SetActive (true);
			
			hummercam.SetActive (true);
			
			jeepcamera.SetActive (true);

			Invoke ("done",2f);

			
		}


	}


	/// <summary>
	/// Clearing coins.y ends the match in Update unless x is 0. The ad tries Heyzap first and falls
	/// back to StartApp.
	/// </summary>
	public void done(){
		
		print ("chana mereya mereya");
		
		Time.timeScale =0 ;
		
		completepanel.SetActive(true);

		Levelcomplete = true;

		coins.y = 0;
		
		if (adBool == true) {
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
