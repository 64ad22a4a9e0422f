/*
 * Spawns the saved car choice at level start, tints its body from a saved colour code, and runs
 * the in-level menus: pause, settings, restart, home and the rewarded-video continue. Start sets
 * up several ad SDKs and subscribes to AdMob rewarded events. A finished rewarded video, from
 * AdMob or Unity Ads, sets the static continue_checkpoint flag. Update consumes that flag on its
 * next frame: it moves the object tagged Player to last_check_point and freezes it, and
 * contnue_Car releases it one second later. Interstitials and the pause-menu ads are skipped when
 * PlayerPrefs "ADSUNLOCK" is 1; the rewarded video is not gated.
 */
using UnityEngine;
using admob;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUIManager : MonoBehaviour {

    /// <summary>
    /// Prefabs indexed by the saved selection number minus one, so selection 1 spawns cars[0].
    /// </summary>
    public GameObject[] cars;
    private int currentIndex;
    public GameObject CarPos;
    public GameObject pausepanel, setting_panel;
    public GameObject car_body;
    public bool onclick_conversion;
    public Button black, blue, green, white, yellow;
    public GameObject music;
    /// <summary>
    /// This class only reads it; it must be non-null by the time continue_checkpoint becomes true,
    /// or Update throws.
    /// </summary>
    public static Transform last_check_point;
    /// <summary>
    /// One-shot request, set by either reward handler and cleared by Update as soon as the car has
    /// been moved.
    /// </summary>
    public static bool continue_checkpoint;
    public static bool watch_video = false;
    public static bool on_script;
    public static bool OnMain;
    public bool adbool1;
    public static bool restart_click;
    public bool adBool;


    void Awake()
    {
        // A missing key defaults to 1, which gives index 0; a stored 3 spawns cars[2]. A stored 0,
        // or a value above cars.Length, indexes outside the array.
        currentIndex = PlayerPrefs.GetInt("CarSelection_No", 1);
        currentIndex--;

        // The instance is not kept; Update finds it again each frame through the "Player" tag.
        Instantiate(cars[currentIndex], CarPos.transform.position, CarPos.transform.rotation);
    }

    public GameObject currentcar;
    // Use this for initialization
    void Start ()
    {
        // The ad SDKs are set up here, before any menu button can ask for an interstitial or
        // rewarded video. The handler subscription is what lets a watched AdMob video trigger the
        // checkpoint continue.
        Admob.Instance().removeNativeBanner("loadingmain");
        Admob.Instance().initAdmob("", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_ID");
        Admob.Instance().rewardedVideoEventHandler += onRewardedVideoEvent;
        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.fetch();

        music.SetActive(true);
        watch_video = false;
        onclick_conversion = false;
        Time.timeScale = 1;
        // This works because Awake, which spawns the car, runs before Start. If no object is named
        // "car_body", the switches below throw for every code that has a colour.
        car_body = GameObject.Find("car_body");

        // The codes map to the button image colours: 1 black, 2 blue, 3 yellow, 4 white. Code 5
        // and unlisted values, including 0 when the key is missing, leave the material unchanged.
        switch (PlayerPrefs.GetInt("Colors"))
        {
            case 1:
                car_body.GetComponent<MeshRenderer>().material.color = black.GetComponent<Image>().color;
                print(PlayerPrefs.GetInt("Colors"));
                print("Black");
                break;
            case 2:
                car_body.GetComponent<MeshRenderer>().material.color = blue.GetComponent<Image>().color;
                break;
            case 3:
                car_body.GetComponent<MeshRenderer>().material.color = yellow.GetComponent<Image>().color;
                break;
            case 4:
                car_body.GetComponent<MeshRenderer>().material.color = white.GetComponent<Image>().color;
                print(PlayerPrefs.GetInt("Colors"));
                print("Black");
                break;
            case 5:
                break;

        }

        print(PlayerPrefs.GetInt("Colors"));
        // This second pass runs after the first: code 5 leaves the material colour as it is, and
        // code 6 is green only here.
        switch (PlayerPrefs.GetInt("Colors"))
        {
            case 1:
                car_body.GetComponent<MeshRenderer>().material.color = black.GetComponent<Image>().color;
                print(PlayerPrefs.GetInt("Colors"));
                print("Black");
                break;
            case 2:
                car_body.GetComponent<MeshRenderer>().material.color = blue.GetComponent<Image>().color;
                break;
            case 3:
                car_body.GetComponent<MeshRenderer>().material.color = yellow.GetComponent<Image>().color;
                break;
            case 4:
                car_body.GetComponent<MeshRenderer>().material.color = white.GetComponent<Image>().color;
                print(PlayerPrefs.GetInt("Colors"));
                print("Black");
                break;
            case 5:
                break;
            case 6:
                car_body.GetComponent<MeshRenderer>().material.color = green.GetComponent<Image>().color;
                break;
        }

        
        // Time.timeScale survives scene loads, and pause leaves it at 0.001, so it is reset here
        // as well.
        setting_panel.SetActive(false);
        pausepanel.SetActive(false);
        Time.timeScale = 1;
    }
    public GameObject loading_panel;
	// Update is called once per frame
	void Update ()
    {
        // The lookup runs every frame so currentcar is current when contnue_Car later uses it.
        currentcar = GameObject.FindWithTag("Player");

        if (continue_checkpoint)
        {
            // Position and rotation are frozen so physics cannot move the car while it is placed
            // at the checkpoint. Clearing the flag makes this run once per reward. The one-second
            // release runs on scaled time.
            currentcar.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;

            currentcar.transform.position = last_check_point.position;
            currentcar.transform.rotation = last_check_point.rotation;
            continue_checkpoint = false;
            Invoke("contnue_Car", 1);
        }
    }
    /// <summary>
    /// Removing all constraints hands the car back to physics; this also drops the pause-menu
    /// native banner.
    /// </summary>
    void contnue_Car()
    {
        Admob.Instance().removeNativeBanner("play_1");
        currentcar.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }
    /// <summary>
    /// Shows an interstitial only if one is already loaded, then loads build index 0 without
    /// waiting for the ad.
    /// </summary>
    public void home ()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
        }
        Admob.Instance().removeNativeBanner("play_1");
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Loads build index 1 and shows no interstitial.
    /// </summary>
    public void car_selection()
    {
        Admob.Instance().removeNativeBanner("play_1");
        SceneManager.LoadScene(1);

    }
    /// <summary>
    /// The "play_1" banner is removed before the store page opens in another app.
    /// </summary>
    public void more()
    {
        Admob.Instance().removeNativeBanner("play_1");
        Application.OpenURL("http://play.google.com/store/apps/developer?id=Sample+Games");
    }
    public void rate()
    {
        Admob.Instance().removeNativeBanner("play_1");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.selmelix.hard.impossible.tracks.car.apps");
    }
    /// <summary>
    /// AdMob's rewarded video is tried first, with the Unity Ads "rewardedVideo" placement as the
    /// fallback. If neither is ready, nothing happens. The reward arrives later through
    /// onRewardedVideoEvent or HandleShowResult.
    /// </summary>
    public void watch_video_continue()
    {
        Admob.Instance().removeNativeBanner("play_1");
        adBool = true;
        if (adBool)
        {
            if (Admob.Instance().isRewardedVideoReady())
            {
                Admob.Instance().showRewardedVideo();
                adBool = false;
            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
            {
                var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleShowResult };
                UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
                adBool = false;
            }
        }
    }
    /// <summary>
    /// Reloads the current scene by name. The time scale is set back to 1 first because a pause
    /// leaves it at 0.001 and that value carries into the new scene.
    /// </summary>
    public void restart()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
        }
        loading_panel.SetActive(true);
        Invoke("akhridfabhai", 3);
        Admob.Instance().removeNativeBanner("play_1");

        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    /// <summary>
    /// Same steps as home, ending at build index 0.
    /// </summary>
    public void next()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
        }
        Admob.Instance().removeNativeBanner("play_1");
        SceneManager.LoadScene(0);
        
    }
    /// <summary>
    /// When ads are not unlocked, this shows the "play_1" native banner, then the first ready ad
    /// among Unity Ads, Heyzap and StartApp. Heyzap and StartApp are reloaded after showing, and
    /// StartApp is shown whenever the first two are not ready. The panel appears at once, and time
    /// is slowed 1.5 s later.
    /// </summary>
    public void pause()
    {
        adbool1 = true;
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showNativeBannerRelative(new admob.AdSize(285, 160), AdPosition.MIDDLE_LEFT, 0, "YOUR_ADMOB_PAUSE_NATIVE_ID", "play_1");
            if (adbool1)
            {
                if (UnityEngine.Advertisements.Advertisement.IsReady())
                {
                    UnityEngine.Advertisements.Advertisement.Show();
                    adbool1 = false;
                }
                else if (Heyzap.HZInterstitialAd.isAvailable())
                {
                    Heyzap.HZInterstitialAd.show();
                    Heyzap.HZInterstitialAd.fetch();
                    adbool1 = false;
                }
                else if (adbool1)
                {
                    StartApp.StartAppWrapper.showAd();
                    StartApp.StartAppWrapper.loadAd();
                    adbool1 = false;
                }


            }
        }
        pausepanel.SetActive(true);
        print("idr se ho rha ha");
        Invoke("pausekrdobhai", 1.5f);


    }
    /// <summary>
    /// Toggles the settings panel. Both branches set the time scale to 1, so opening settings from
    /// the pause menu lets game time run again.
    /// </summary>
    public void setting()
    {

        Admob.Instance().removeNativeBanner("play_1");
        if (onclick_conversion)
        {
            Time.timeScale = 1;
            setting_panel.SetActive(false);

            onclick_conversion = false;
        }
        else if (!onclick_conversion)
        {
            Time.timeScale = 1;
            onclick_conversion = true;
            setting_panel.SetActive(true);

        }
    }
    /// <summary>
    /// CancelInvoke stops a pause pressed less than 1.5 s ago from slowing time after the game has
    /// resumed.
    /// </summary>
    public void resume()
    {
        setting_panel.SetActive(false);
        Admob.Instance().removeNativeBanner("play_1");
        pausepanel.SetActive(false);
        CancelInvoke("pausekrdobhai");
        Time.timeScale = 1;
    }

    public void offkrolala()
    {

    }

    public void okhogya()
    {

    }
    public void pausekrdobhai()
    {
        // At 0.001 the game runs at one thousandth speed, so one second of game time takes about
        // 1000 real seconds; Invokes and physics still advance very slowly.
        Time.timeScale = 0.001f;
    }

    public void waitlala()
    {


    }
    /// <summary>
    /// Only the onRewarded event grants the continue and preloads the next rewarded video; every
    /// other event is only logged.
    /// </summary>
    void onRewardedVideoEvent(string eventName, string msg)
    {
        if (eventName == AdmobEvent.onRewarded)
        {
            continue_checkpoint = true;
            watch_video = true;
            Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_ID");
        }
        Debug.Log("handler onRewardedVideoEvent---" + eventName + "   " + msg);
    }


    /// <summary>
    /// Only a Finished result grants the continue; skipped or failed videos leave the car where it
    /// is.
    /// </summary>
    private void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                continue_checkpoint = true;
                watch_video = true;
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    /// <summary>
    /// Hides the loading panel that restart shows; restart schedules this 3 s after the click.
    /// </summary>
    public void akhridfabhai()
    {
        loading_panel.SetActive(false);
    }



}
