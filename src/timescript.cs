/*
 * Counts gametime down each frame and, when it reaches zero, ends the round once: it shows a
 * Heyzap interstitial if one is ready or else a StartApp ad, pauses the game with timeScale 0 and
 * shows the fail panel with a native banner.
 */
using UnityEngine;
using admob;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class timescript : MonoBehaviour {
	private bool adBool;
	public float gametime;
	public Text timertext;
	public GameObject failpanel;
	// Use this for initialization
	void Start () {
		adBool=true;
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update ()
	{
		gametime -= Time.deltaTime;
		if (gametime <= 0) {
			gametime = 0;
			Admob.Instance ().removeNativeBanner ("gameplay");
			// adBool makes this block run once; with timeScale at 0, deltaTime stays 0 and
			// gametime holds at 0.
			if (adBool) {
				if (HZInterstitialAd.isAvailable ("default")) {
					HZInterstitialAd.show ("default");
					HZInterstitialAd.fetch ("default");
					adBool = false;
				} else if (adBool) {
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					adBool = false;
				} else {
					if (Advertisement.IsReady ()) {
						Advertisement.Show ();
						adBool = false;
					}
				}
				Time.timeScale = 0;
				failpanel.SetActive (true);
				Admob.Instance().showNativeBannerRelative (new AdSize (285, 140),  AdPosition.TOP_CENTER, 0,"YOUR_ADMOB_MENU_NATIVE_AD_UNIT_ID","modeplay1");
			}
		
		}
		// The raw float is shown, and 0 once the time has run out.
		timertext.text = gametime.ToString ();
	}
}
