/*
 * Drives the level-select screen. Every frame it hides each lock overlay whose preceding level is
 * saved as complete, so progress written by the level scenes shows without a reload, and it
 * records car unlocks once levels five and ten are done. Start clears the static restart and car
 * flags and removes banners left by the menu scenes. Each InLevel handler unfreezes time, clears
 * restart and loads its level.
 */
using UnityEngine;

public class Levelmanager : MonoBehaviour {


	/// <summary>
	/// lockN stays visible until PlayerPrefs holds "level(N-1)" as 1. For example, finishing Level3
	/// saves "level3" = 1 and hides lock4. Level one has no lock here.
	/// </summary>
	public GameObject lock2;
	
	public GameObject lock3;
	
	public GameObject lock4;
	
	public GameObject lock5;
	
	public GameObject lock6;
	
	public GameObject lock7;
	
	public GameObject lock8;
	
	public GameObject lock9;
	
	public GameObject lock10;
	
	public GameObject lock11;
	
	public GameObject lock12;
	
	public GameObject lock13;

	public GameObject lock14;
	
	public GameObject lock15;
	
	/// <summary>
	/// Static, so it outlives scene loads; GUImanager reads it to skip the loading interstitial
	/// after a restart.
	/// </summary>
	public static bool restart;
	
	/// <summary>
	/// These static flags are cleared in Start and are separate from the "carrlock1" and
	/// "carrlock2" PlayerPrefs keys that Update writes.
	/// </summary>
	public static bool carlock1;
	
	public static bool carlock2;



	void  Start (){

		admob.Admob.Instance().removeNativeBanner("controlselection1");
		admob.Admob.Instance().removeNativeBanner("carselection1");
		admob.Admob.Instance().removeNativeBanner("mainmenu1");
		
		restart = false;	

		carlock1 = false;

		carlock2 = false;

	}
	void  Update (){
		

		// A missing key reads as 0, so every lock shows on a fresh install.
		if(PlayerPrefs.GetInt("level1") == 1){
			
			lock2.SetActive(false);
		} else {
			
			lock2.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level2") == 1){
			
			lock3.SetActive(false);
		} else {
			
			lock3.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level3") == 1){
			
			lock4.SetActive(false);
		} else {
			
			lock4.SetActive(true);
		}	
		
		if(PlayerPrefs.GetInt("level4") == 1){
			
			lock5.SetActive(false);
		} else {
			
			lock5.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level5") == 1){
			
			lock6.SetActive(false);

			// This is written on every frame while "level5" is 1, so any other value stored under
			// the key is set back the next frame.
			PlayerPrefs.SetInt("carrlock1" , 2);

		} else {
			
			lock6.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level6") == 1){
			
			lock7.SetActive(false);
		} else {
			
			lock7.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level7") == 1){
			
			lock8.SetActive(false);
		} else {
			
			lock8.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level8") == 1){
			
			lock9.SetActive(false);
		} else {
			
			lock9.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level9") == 1){
			
			lock10.SetActive(false);
		} else {
			
			lock10.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level10") == 1){
			
			lock11.SetActive(false);


			PlayerPrefs.SetInt("carrlock2" , 3);

		} else {
			
			lock11.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level11") == 1){
			
			lock12.SetActive(false);
		} else {
			
			lock12.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level12") == 1){
			
			lock13.SetActive(false);
		} else {
			
			lock13.SetActive(true);
		}	
		
		if(PlayerPrefs.GetInt("level13") == 1){
			
			lock14.SetActive(false);
		} else {
			
			lock14.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level14") == 1){
			
			lock15.SetActive(false);
		} else {
			
			lock15.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Level one is opened by build index 2 and the rest by scene name, so the level-one scene must
	/// stay at build index 2.
	/// </summary>
	public void  InLevelOne (){


		
		// Time.timeScale carries over between scenes, so a level opened after a freeze would
		// otherwise start paused.
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel (2);

	}
	
	public void InLevelTwo (){


		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level2");

	}
	
	public void InLevelThree (){

		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level3");

	}
	
	public void InLevelFour (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level4");

	}
	
	public void InLevelFive (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level5");

	}
	
	public void InLevelSix (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level6");

	}
	
	public void InLevelSeven (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level7");

	}
	
	public void InLevelEight (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level8");

	}
	
	public void InLevelNine (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level9");

	}
	
	public void InLevelTen (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level10");

	}
	
	public void InLeveleleven (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level11");

	}
	
	public void InLeveltwelve (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level12");

	}
	
	public void InLevelThirteen (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level13");

	}


	public void InLevelfourteen (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level14");

	}


	public void InLevelfifteen (){
		
		
		Time.timeScale =1 ;
		
		restart = false;
		
		Application.LoadLevel ("Level15");

	}


	
	
}
