/*
 * Runs the in-level HUD. On load it counts down a six-second loading screen, shows one AdMob
 * interstitial if one becomes ready in that window, and sets the steering mode of all three player
 * cars from the saved "ControllerType". The pause, resume, restart, next and main-menu handlers
 * swap named native banners, set Time.timeScale and load scenes. Each remove must use the name
 * that the matching show used.
 */
using UnityEngine;
using System;

public class GUImanager : MonoBehaviour {



	public GameObject loadingpanel;
	public GameObject completepanel;
	public GameObject failpanel;	
	public GameObject pausepanel;

	/// <summary>
	/// Start overwrites it with 6, so the Inspector value has no effect.
	/// </summary>
	public float loadtime;

	/// <summary>
	/// Start clears it and mainmenu sets it just before loading scene 0; being static, it keeps
	/// that value into the next scene.
	/// </summary>
	public static bool onMain;
	public static bool Steering;
	public static bool tilt;

	public GameObject playerCar;
	public GameObject playerCar1;
	public GameObject playerCar2;



	/// <summary>
	/// Lets the loading interstitial show at most once per scene load.
	/// </summary>
	private bool adBool;

	private bool pauseAdBool;
	
	
	
	
	
	void  Start (){



		onMain = false;
		adBool = true;
		pauseAdBool = true;

		
		
		loadtime=6;
		// Time.timeScale survives scene loads, so entering from a paused or finished screen would
		// otherwise leave the level frozen.
		Time.timeScale =1;


		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();



		admob.Admob.Instance().initAdmob("","YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(281,251), admob.AdPosition.BOTTOM_RIGHT, 0,"YOUR_ADMOB_NATIVE_LOADING_ID","levelloading1");

		// After 4 seconds addwaitnew swaps the loading banner for the gameplay banner, ahead of
		// Update's own removal at 6 seconds.
		Invoke("addwaitnew",4f);




		// A missing key reads as 0, which gives neither accelerometer nor wheel steering, and
		// values outside 0 to 2 leave the car as it was set. Each car must carry
		// RCCCarControllerV2, or the assignment throws.
		if (PlayerPrefs.GetInt ("ControllerType") == 0) {
			playerCar.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (PlayerPrefs.GetInt ("ControllerType") == 1) {
			playerCar.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;
			playerCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (PlayerPrefs.GetInt ("ControllerType") == 2) {
			playerCar.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
		}



		if (PlayerPrefs.GetInt ("ControllerType") == 0) {
			playerCar1.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerCar1.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (PlayerPrefs.GetInt ("ControllerType") == 1) {
			playerCar1.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;
			playerCar1.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (PlayerPrefs.GetInt ("ControllerType") == 2) {
			playerCar1.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerCar1.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
		}



		if (PlayerPrefs.GetInt ("ControllerType") == 0) {
			playerCar2.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerCar2.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (PlayerPrefs.GetInt ("ControllerType") == 1) {
			playerCar2.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;
			playerCar2.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (PlayerPrefs.GetInt ("ControllerType") == 2) {
			playerCar2.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerCar2.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
		}



	}
	
	
	void  Update (){
		





		// Time.deltaTime is scaled, so the countdown stops while paused. Example: at 60 fps it
		// drops about 0.0167 a frame and crosses 0 after about 360 frames.
		loadtime -= Time.deltaTime;
		
		if (loadtime > 0) {
			// restart sets this flag before reloading, so a restarted level skips the
			// interstitial.
			if(Levelmanager.restart==false){
				// Both branches share the adBool guard, so the interstitial shows once per load.
				if(adBool==true && admob.Admob.Instance().isInterstitialReady()){
					admob.Admob.Instance().showInterstitial();
					onMain=false;
					adBool=false;
				}
				
				if (adBool == true) {
					if (admob.Admob.Instance().isInterstitialReady()) {
						admob.Admob.Instance().showInterstitial();
						
						adBool=false;
						
					}
				}
			}
		}
		
		if (loadtime <= 0) {
			
			admob.Admob.Instance().removeNativeBanner("levelloading1");
			loadingpanel.SetActive (false);
		}
	}
	
	
	public void next(){
			admob.Admob.Instance().removeNativeBanner("modeplay1");
		Application.LoadLevel (1);
	}
	
	
	/// <summary>
	/// Shows at most one full-screen ad per scene load: Unity Ads when it is ready, otherwise a
	/// StartApp splash followed by a reload. A timeScale of 0 then freezes scaled-time movement and
	/// Invoke timers until resume or a scene change sets it back to 1.
	/// </summary>
	public void pause(){
		admob.Admob.Instance ().removeNativeBanner ("gameplay");
		if (pauseAdBool==true) {
			if (UnityEngine.Advertisements.Advertisement.IsReady()) {
				UnityEngine.Advertisements.Advertisement.Show();
				
				
				pauseAdBool=false;
			}
			else  if (pauseAdBool==true) {
				StartApp.StartAppWrapper.showSplash();
				StartApp.StartAppWrapper.loadAd();
				pauseAdBool=false;
			}
			else if (HZInterstitialAd.isAvailable("default") ) {
				HZInterstitialAd.show("default");
				HZInterstitialAd.fetch("default");
				pauseAdBool=false;
			}
		}
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(285,140), admob.AdPosition.TOP_CENTER, 0,"YOUR_ADMOB_NATIVE_PAUSE_ID","modeplay1");
		Time.timeScale = 0;
		pausepanel.SetActive (true);
	}
	
	
	/// <summary>
	/// Swaps the pause banner back for the gameplay banner that pause removed.
	/// </summary>
	public void resume(){
		admob.Admob.Instance().removeNativeBanner("modeplay1");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(281,81), admob.AdPosition.TOP_CENTER, 0,"YOUR_ADMOB_NATIVE_GAMEPLAY_ID","gameplay");
		Time.timeScale = 1;
		pausepanel.SetActive (false);
	}
	
	
	public void restart(){
		admob.Admob.Instance().removeNativeBanner("modeplay1");
		Levelmanager.restart = true;
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
		
		
	}
	
	
	public void mainmenu(){
		
	
		admob.Admob.Instance().removeNativeBanner("modeplay1");
		Time.timeScale = 1;
		onMain = true;

		Application.LoadLevel(0);
	}

	/// <summary>
	/// A negative loadtime makes the next Update remove the loading banner and hide the loading
	/// panel.
	/// </summary>
	private void  AdClosed(System.Object sender, EventArgs args){
		
		loadtime = -1;
	}




	public void addwaitnew(){
		admob.Admob.Instance().removeNativeBanner("levelloading1");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(281,81), admob.AdPosition.TOP_CENTER, 0,"YOUR_ADMOB_NATIVE_GAMEPLAY_ID","gameplay");
	}


}
