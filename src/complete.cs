/*
 * Handles the level-complete trigger: it shows the completion panel, may reward progress, shows
 * ads unless "ADSUNLOCK" is 1, and 1.7 s later slows time almost to a stop.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class complete : MonoBehaviour {

	public GameObject complete_panel;
	public bool adbool1=true;

	void Start () {

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.fetch();
	}
	
	void Update () {

	}
	void OnTriggerEnter(Collider col)
	{

		if (col.tag == "Player") {
			complete_panel.SetActive (true);

			// Rewards only progress past the saved count: with Levels at 0, scene index 2 passes
			// (2 >= 2), so Levels becomes 1 and TotalCoins gains 40; replaying scene 2 afterwards
			// fails 2 >= 3 and gives nothing.
			if (Application.loadedLevel >= PlayerPrefs.GetInt ("Levels") + 2) {
				PlayerPrefs.SetInt ("Levels", PlayerPrefs.GetInt ("Levels") + 1);
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 40);
			}
			adbool1 = true;
			if (PlayerPrefs.GetInt ("ADSUNLOCK") !=1) {
				admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (285, 160), admob.AdPosition.MIDDLE_LEFT, 0, "YOUR_ADMOB_NATIVE_UNIT_ID_PLAY", "play_1");

				// adbool1 was set true just above, so this StartApp branch is the one taken here.
				if (adbool1) {
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					adbool1 = false;
				} 
				
				else if (Advertisement.IsReady()) {
					Advertisement.Show();
					adbool1 = false;
				}

				else 
				if (Heyzap.HZInterstitialAd.isAvailable()) {
					Heyzap.HZInterstitialAd.show();
					Heyzap.HZInterstitialAd.fetch();
					adbool1 = false;
				}
				
			}

		
		}

		// Scheduled on every trigger entry, whether or not the collider is tagged Player.
		Invoke ("wait", 1.7f);

	}

	public void wait()
	{
		Time.timeScale = 0.001f;
		
	}

}
