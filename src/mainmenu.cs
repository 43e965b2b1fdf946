/*
 * Drives the main menu scene: it gates ads on a stored privacy-policy choice, runs a timed loading
 * screen with an AdMob interstitial, steps through a three-car carousel, and records the picked
 * car and control scheme before loading scene 1. Update redraws panels every frame from shownCar,
 * loadtime and the "policy" PlayerPrefs key, while the button handlers mostly change those values
 * or toggle panels. The native banner keyed "mainmenu1" is removed when the menu panel is left,
 * and onback and no show it again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using admob;

/// <summary>
/// Main menu controller. shownCar tracks the car carousel: 0 before Play is pressed, then 1 to 3 for
/// the car on show.
/// </summary>
public class mainmenu : MonoBehaviour {

	public GameObject yesnopanel;
	public GameObject loadingpanel;
	public GameObject modepanel;
	public GameObject mainpanel;
	public GameObject carSelecPanel;
	public float loadtime;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject bar1;
	public GameObject bar2;
	public GameObject bar3;
	public GameObject car1selectbutton;
	public GameObject car2selectbutton;
	public GameObject car3selectbutton;
	/// <summary>
	/// Static, so the chosen car stays readable after this scene is replaced; Start clears all
	/// three each time the menu loads, and each gari method sets its own flag.
	/// </summary>
	public static bool c1;
	public static bool c2;
	public static bool c3;
	public GameObject car1lock;
	public GameObject car2lock;

	public GameObject steeringControlBtn;
	public GameObject buttonsControlBtn;
	public GameObject tiltControlBtn;
	/// <summary>
	/// Whether the three control-scheme buttons are showing; Start sets it true, so the first
	/// ControllerOptions call hides them.
	/// </summary>
	public bool isPressed;

	public static bool steering;
	public static bool tilt;
	private bool adBool;
	int shownCar;
	/// <summary>
	/// Stays true until the StartApp splash has been shown once for this object, which happens only
	/// after the policy is accepted.
	/// </summary>
	private bool splashadbool=true;
	float timer;
	public GameObject policypanel;
	public GameObject declinepanel;
	// Use this for initialization
	void Start () {
		loadingpanel.SetActive (false);
		adBool = true;
		timer = 5;
		Admob.Instance ().initAdmob (String.Empty,
	                            "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
		Admob.Instance ().loadInterstitial ();
		// GUImanager.onMain gates the loading screen: the loading banner goes up at once and
		// addwait3 runs four seconds later, and Update clears onMain once the interstitial has
		// shown.
		if(GUImanager.onMain)
		{
			Admob.Instance ().showNativeBannerRelative (new AdSize (300, 280), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_LOADING_NATIVE_AD_UNIT_ID", "loadingmain1");
			Invoke("addwait3",4);
		}
		c1 = false;
		c2 = false;
		c3 = false;
		shownCar = 0;
		car1lock.SetActive (false);
		car2lock.SetActive (false);
		steeringControlBtn.SetActive(true);
		buttonsControlBtn.SetActive(true);
		tiltControlBtn.SetActive(true);
		isPressed = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so accept or decline takes effect on the next frame; any value but
		// 1, including a missing key, which GetInt reads as 0, keeps the policy panel up.
		if(PlayerPrefs.GetInt("policy")==1)
		{
			policypanel.SetActive(false);
			if(splashadbool==true)
			{
				StartApp.StartAppWrapper.init();
				StartApp.StartAppWrapper.loadAd();
				StartApp.StartAppWrapper.showSplash();
				splashadbool=false;
			}
		}
		else
		{
			policypanel.SetActive(true);
		}
		// While loadtime is positive the loading panel stays up and the interstitial is shown on
		// the first frame it is ready; clearing onMain stops further shows. Example: a loadtime of
		// 3 at 60 frames per second keeps the panel up for about 180 frames.
		if (loadtime > 0 && GUImanager.onMain) {
			loadingpanel.SetActive (true);
			if (Admob.Instance ().isInterstitialReady ()) {
				Admob.Instance().showInterstitial();
				GUImanager.onMain=false;
			}
				}
		loadtime -= Time.deltaTime;
		// Runs on every frame after the countdown ends, so the loading banner is removed and the
		// panel hidden again each frame while loadtime keeps falling below zero.
		if (loadtime <= 0) {
			Admob.Instance().removeNativeBanner("loadingmain1");
			loadingpanel.SetActive(false);
		}
		// Each branch shows only the car, bar and select button for shownCar; 0 matches none, so
		// nothing here changes before Play.
		if (shownCar == 1) {
			car1.SetActive(true);
			car2.SetActive(false);
			car3.SetActive(false);
			
			bar1.SetActive(true);
			bar2.SetActive(false);
			bar3.SetActive(false);
			
			car1selectbutton.SetActive(true);
			car2selectbutton.SetActive(false);
			car3selectbutton.SetActive(false);
			car1lock.SetActive (false);
			car2lock.SetActive (false);


		}
		if (shownCar == 2) {
			car1.SetActive(false);
			car2.SetActive(true);
			car3.SetActive(false);
			
			bar1.SetActive(false);
			bar2.SetActive(true);
			bar3.SetActive(false);
			
			car1selectbutton.SetActive(false);
			car2selectbutton.SetActive(true);
			car3selectbutton.SetActive(false);
			// Car 2 is unlocked only when the stored value is exactly 2; the lock methods are
			// called by name through Invoke, so renaming them breaks this without a compile error.
			if (PlayerPrefs.GetInt ("carrlock1") == 2) {
					Invoke ("carlock11", 0);
			} else {
					Invoke ("carlock1", 0);
			}
		}
		if (shownCar == 3) {
			car1.SetActive(false);
			car2.SetActive(false);
			car3.SetActive(true);
			
			bar1.SetActive(false);
			bar2.SetActive(false);
			bar3.SetActive(true);
			
			car1selectbutton.SetActive(false);
			car2selectbutton.SetActive(false);
			car3selectbutton.SetActive(true);
			// Car 3 uses its own key and needs the value 3 to unlock.
			if (PlayerPrefs.GetInt ("carrlock2") == 3) {
				Invoke ("carlock22", 0);
			} else {
				Invoke ("carlock2", 0);
			}
		}
		// onright can push shownCar to 4; it wraps to 1 here, and the car-1 view is drawn on the
		// next frame.
		if (shownCar == 4) {
			shownCar=1;
		}
	}

	public void onplay()
	{
		Admob.Instance().removeNativeBanner("mainmenu1");
		mainpanel.SetActive (false);
		carSelecPanel.SetActive (true);
		shownCar = 1;
	}
	public void onback()
	{
		Admob.Instance ().showNativeBannerRelative (new AdSize (290,150),  AdPosition.TOP_CENTER, 0,"YOUR_ADMOB_MENU_NATIVE_AD_UNIT_ID","mainmenu1");
		carSelecPanel.SetActive (false);
		mainpanel.SetActive (true);
	}

	public void onright()
	{
		// No upper bound here; Update wraps 4 back to 1, giving the cycle 1, 2, 3, 1.
		shownCar = shownCar + 1;
	}
	public void gari1()
	{
		c1 = true;
		Admob.Instance().removeNativeBanner("mainmenu1");
		modepanel.SetActive (true);
		carSelecPanel.SetActive (false);
	}
	public void gari2()
	{
		c2 = true;
		Admob.Instance().removeNativeBanner("mainmenu1");
		modepanel.SetActive (true);
		carSelecPanel.SetActive (false);
	}
	public void gari3()
	{
		c3 = true;
		Admob.Instance().removeNativeBanner("mainmenu1");
		modepanel.SetActive (true);
		carSelecPanel.SetActive (false);
	}
	public void onmoregames()
	{
		Application.OpenURL ("https://play.google.com/store/search?q=selmelix&c=apps&hl=en");
	}
	public void onrateus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.selmelix.drive.snow.offroad.prado.jeep.simulator.apps");
	}
	public void onexit()
	{
		Admob.Instance().removeNativeBanner("mainmenu1");
		yesnopanel.SetActive (true);
	}
	public void yes()
	{
		Application.Quit ();
	}
	public void no()
	{
		Admob.Instance ().showNativeBannerRelative (new AdSize (290,150),  AdPosition.TOP_CENTER, 0,"YOUR_ADMOB_MENU_NATIVE_AD_UNIT_ID","mainmenu1");
		yesnopanel.SetActive (false);
	}

	public void carlock1()
	{
		car1lock.SetActive (true);
		car2lock.SetActive (false);
	}
	public void carlock11()
	{
		car1lock.SetActive (false);
	}

	public void carlock2()
	{
		car1lock.SetActive (false);
		car2lock.SetActive (true);
	}
	public void carlock22()
	{
		car2lock.SetActive (false);
	}

	public void ControllerOptions()
	{
		// Flips the shown state: true shows all three scheme buttons, false hides them.
		isPressed=!isPressed;
		if(isPressed)
		{
			steeringControlBtn.SetActive(true);
			buttonsControlBtn.SetActive(true);
			tiltControlBtn.SetActive(true);
		}
		if(!isPressed)
		{
			steeringControlBtn.SetActive(false);
			buttonsControlBtn.SetActive(false);
			tiltControlBtn.SetActive(false);
		}
	}
	public void SteerringControl()
	{
		Admob.Instance ().removeNativeBanner ("mainmenu1");
		steeringControlBtn.SetActive(true);
		buttonsControlBtn.SetActive(false);
		tiltControlBtn.SetActive(false);
		isPressed=false;
	// The stored ControllerType is 2 for steering, 0 for buttons and 1 for tilt; scene index 1 is
	// loaded straight after.
	PlayerPrefs.SetInt("ControllerType", 2);
		Application.LoadLevel(1);
	}

	public void ButtonControl()
	{
		Admob.Instance().removeNativeBanner("mainmenu1");
		steeringControlBtn.SetActive(false);
		buttonsControlBtn.SetActive(true);
		tiltControlBtn.SetActive(false);
		isPressed=false;
	PlayerPrefs.SetInt("ControllerType", 0);
		Application.LoadLevel(1);
	}

	public void tileControl()
	{
		Admob.Instance().removeNativeBanner("mainmenu1");
		steeringControlBtn.SetActive(false);
		buttonsControlBtn.SetActive(false);
		tiltControlBtn.SetActive(true);
		isPressed=false;
	PlayerPrefs.SetInt("ControllerType", 1);
		Application.LoadLevel(1);
	}
	
	void AdClosed(object sender,EventArgs args)
	{
		loadtime=-1.0f;
	}
	public void addwait3()
	{
		if(PlayerPrefs.GetInt("policy")==1)
		{
		// Shown only if the policy has been accepted by the time this delayed call runs, four
		// seconds after Start.
		Admob.Instance().showNativeBannerRelative(new AdSize(290,150), AdPosition.TOP_CENTER,0,"YOUR_ADMOB_DELAYED_MENU_NATIVE_AD_UNIT_ID","mainmenu1");
		}
	}
	public void accept()
	{
		// Update reads this key on the next frame, hiding the policy panel and starting the splash
		// once.
		PlayerPrefs.SetInt("policy",1);
	}
	public void decline()
	{
		// Stores 0, which Update treats the same as no choice, so the policy panel stays up.
		PlayerPrefs.SetInt("policy",0);
		declinepanel.SetActive(true);
	}
	public void ok()
	{
		declinepanel.SetActive(false);

	}
	public void link()
	{
		Application.OpenURL("https://selmelix.blogspot.com/p/privacy-policy.html");
	}

}
