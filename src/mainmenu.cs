/*
 * Drives the main menu. Awake starts the AdMob and StartApp SDKs and may show an interstitial.
 * Start resets out-of-range saved settings and runs a 5.5 s loading screen. The button handlers
 * toggle panels, open links, switch scenes or quit; setting, car_selection and quite first remove
 * the "mainmenu" banner that waitnewkr placed. Each activation of panel_sound is undone 0.9 s
 * later by newwait.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public GameObject Modes_panel;
	public GameObject panel_sound;
	public GameObject quit_panel;
	public GameObject setting_panel;
	private bool onclick_setting;
	public GameObject music;

	public GameObject loading;
	public GameObject rahat_khushi;
	public bool onclick_level;
	public GameObject privacy_button;
	public GameObject privacy_panel;
	// Use this for initialization
	void Awake () 
    {

		setting_panel.SetActive (false);

		admob.Admob.Instance().initAdmob (string.Empty, "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance().loadInterstitial();

		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();



		if (PlayerPrefs.GetInt("ADSUNLOCK") !=1)
		{
			// Only an interstitial already reported ready at this moment is shown; nothing here
			// retries later.
			if(admob.Admob.Instance().isInterstitialReady())
			{
				admob.Admob.Instance().showInterstitial();
			}
		}
		
		
	}
	void Start () 
	{
		// The accepted ranges include 0, the GetInt result for a missing key, so a fresh install
		// keeps 0 and nothing is written; only stored values below 0 or above the limit are reset.
		if (PlayerPrefs.GetInt ("CarSelection_No") < 0 || PlayerPrefs.GetInt ("CarSelection_No") > 6) {
			PlayerPrefs.SetInt ("CarSelection_No", 1);
						
				}
		if (PlayerPrefs.GetInt ("Rim") < 0 || PlayerPrefs.GetInt ("Rim") > 6) {
			PlayerPrefs.SetInt ("Rim", 5);
			
		}
		if (PlayerPrefs.GetInt ("steering_option") < 0 || PlayerPrefs.GetInt ("steering_option") > 3) {
			PlayerPrefs.SetInt ("steering_option", 0);
			// Steering is forced to wheel mode only when a reset happens; in-range values leave
			// RCC_Settings alone.
			RCC_Settings.Instance.useAccelerometerForSteering=false;
			RCC_Settings.Instance.useSteeringWheelForSteering=true;
			
		}
		if (PlayerPrefs.GetInt ("Colors") < 0 || PlayerPrefs.GetInt ("Colors") > 6) {
			PlayerPrefs.SetInt ("Colors", 1);
			RCC_Settings.Instance.useAccelerometerForSteering=false;
			RCC_Settings.Instance.useSteeringWheelForSteering=true;

		
		}

				loading.SetActive (true);
		rahat_khushi.SetActive (true);

		// waitnewkr ends the loading screen after 5.5 s of scaled time; timeScale is set to 1 just
		// below, undoing the 0.001 that complete.wait can leave behind.
		Invoke ("waitnewkr", 5.5f);
		music.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("Volume", 1);
		

		onclick_setting = false;
		onclick_level = true;
		quit_panel.SetActive (false);
		panel_sound.SetActive ( false);
		Modes_panel.SetActive (false);

	
	}
	void Update () {
		// Polled every frame, so the button hides once privacy_yes stores 1, with no extra call
		// needed.
		if (PlayerPrefs.GetInt ("privacy") == 1) {
			privacy_button.SetActive (false);
		} else {
			privacy_button.SetActive (true);
		}
	}
	 public void rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.tracks.car");
	}
	
	public void waitnewkr()
	{
		loading.SetActive (false);
		rahat_khushi.SetActive (false);
		// Replaces the banner tagged "loadingmain" with the menu banner tagged "mainmenu", which
		// later handlers remove.
		admob.Admob.Instance().removeNativeBanner("loadingmain");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 90), admob.AdPosition.MIDDLE_LEFT, 0, "YOUR_ADMOB_NATIVE_UNIT_ID_MENU","mainmenu");
	
	}
	public void more_games()
	{
		Application.OpenURL ("http://play.google.com/store/apps/developer?id=Example+Games");
	}

	public void onprivacy_button()
	{
		privacy_panel.SetActive (true);
	}
	public void privacy_yes(){
		PlayerPrefs.SetInt ("privacy", 1);
		privacy_panel.SetActive (false);
	}
	public void privacy_no(){
		privacy_panel.SetActive (false);
	}
	public void Onprivacypolicy_click()
	{
		Application.OpenURL ("https://games.example/p/privacy-policy.html");
	
		}


	public void Level()
	{

		panel_sound.SetActive (true);


		Invoke ("newwait", 0.9f);


		// onclick_level flips on each call: when true, Modes_panel is hidden and the flag cleared;
		// when false, the panel is shown and the flag set.
		if (onclick_level ) {


			Modes_panel.SetActive (false);

			onclick_level = false;

			print ("true");

		}
		
		else {
			onclick_level = true;
			
			print ("false");
			
			
			Modes_panel.SetActive (true);
			
		}


		
	}

	public void setting()
	{
		admob.Admob.Instance().removeNativeBanner("mainmenu");
		panel_sound.SetActive (true);
		
		
		Invoke ("newwait", 0.9f);
		
		
		// Same toggle for setting_panel; Start leaves onclick_setting false, so the first call
		// shows the panel.
		if (onclick_setting ) {
			
			setting_panel.SetActive (false);
			
			onclick_setting = false;
			
			print ("true");
			
		}
		
		else {
			onclick_setting = true;
			
			print ("false");
			
			
			setting_panel.SetActive (true);
			
		}


	}

	public void car_selection()
	{
		admob.Admob.Instance().removeNativeBanner("mainmenu");
		Application.LoadLevel (1);
		}

	public void quite()
	{
		admob.Admob.Instance().removeNativeBanner("mainmenu");

		// The quit panel shows at once; rahat activates panel_sound 0.6 s later, and newwait
		// clears it 0.9 s after that.
		Invoke("rahat",0.6f);
		quit_panel.SetActive (true);
	}
	public void rahat()
	{
		panel_sound.SetActive (true);

		Invoke ("newwait", 0.9f);
	}
	public void yes()
	{
		Application.Quit();

	}
	public void no()
	{
		quit_panel.SetActive (false);
	
	
	}
	
	public void newwait()
    {
		panel_sound.SetActive (false);

	}

}
