/*
 * Runs the level-failed trigger: it shows the fail panel, tries one interstitial unless
 * "ADSUNLOCK" is 1, then opens a watch-video panel 0.8 s later and closes it after 10 s. The
 * shared GUIManager.watch_video flag makes Update hide both panels once it is set true elsewhere.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class failed : MonoBehaviour {

	public GameObject failpanel;
	public GameObject watch_video_panel;
	public bool adbool1=true;
	// Use this for initialization
	void Awake () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.fetch();


	}
	void Start () {
		watch_video_panel.SetActive (false);
		failpanel.SetActive (false);
		GUIManager.watch_video = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (GUIManager.watch_video) {
			
			failpanel.SetActive (false);
			watch_video_panel.SetActive (false);
			
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			failpanel.SetActive (true);
		
			GUIManager.watch_video = false;

			if (PlayerPrefs.GetInt ("ADSUNLOCK") !=1) {
				adbool1 = true;


				if (PlayerPrefs.GetInt ("ADSUNLOCK") !=1) {
					admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (285, 160), admob.AdPosition.MIDDLE_LEFT, 0, "YOUR_ADMOB_NATIVE_UNIT_ID_PLAY", "play_1");

					// Order of preference: a Heyzap interstitial if one is available, else a ready
					// Unity Ads video, else StartApp, so one ad is shown per entry.
					if (Heyzap.HZInterstitialAd.isAvailable()) {
						Heyzap.HZInterstitialAd.show();
						Heyzap.HZInterstitialAd.fetch();
						adbool1 = false;
					}


					else if (Advertisement.IsReady()) {
						Advertisement.Show();
						adbool1 = false;
					}

					else if (adbool1) {
						StartApp.StartAppWrapper.showAd ();
						StartApp.StartAppWrapper.loadAd ();
						adbool1 = false;
					} 
					
				}}

		}
		// Scheduled on every entry, even for colliders not tagged Player.
		Invoke ("wait", 0.8f);
	}

	public void wait()
	{

		watch_video_panel.SetActive (true);
		// Uses scaled time; hoslabhai hides the panel again after 10 s.
		Invoke ("hoslabhai", 10f);
	}

	public void hoslabhai()
	{
		watch_video_panel.SetActive (false);
	}
}
