/*
 * Drives the level-select menu. Every frame it reads the saved "Levels" count and hides lock and
 * stage overlays that count has passed. Stage buttons open a panel, and Cross closes it and brings
 * back the menu native banner. Levels shows a loading panel and an interstitial, then loads the
 * named scene after 3.5 seconds. OnStart loads build index 2 at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager1 : MonoBehaviour {

    public GameObject loadingpanel;
    public float loadtime = 6f;
    public GameObject[] locks;
    public GameObject stage_1, stage_2, stage_3, stage_4, stage_2_lock, stage_3_lock, stage_4_lock, unlock_1, unlock_2, unlock_3, unlock_4;
    public GameObject kamwala_panel;
    public bool adBool;
    private int locksvalue;
    public GameObject  Remove_Ads_Button;
    public GameObject level_1_5, level_6_10, level_11_15, level_16_17;
    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        // Worked example with Levels = 9: level_1_5 and level_6_10 are hidden (>= 4, >= 9),
        // unlock_1 and stage_2_lock are hidden (> 4), but unlock_2 stays because 9 is not above 9.
        // Nothing here shows these objects again.
        if (PlayerPrefs.GetInt("Levels") >= 4)
        {
            level_1_5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Levels") >= 9)
        {
            level_6_10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Levels") >= 14)
        {
            level_11_15.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Levels") >= 19)
        {
            level_16_17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Levels") > 4)
        {
            unlock_1.SetActive(false);
            stage_2_lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Levels") > 9)
        {
            unlock_2.SetActive(false);
            stage_3_lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Levels") > 14)
        {

            unlock_3.SetActive(false);
            stage_4_lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Levels") > 19)
        {

            unlock_4.SetActive(false);
        }
        
        
       
        locksvalue = PlayerPrefs.GetInt("Levels");
        // This loop sets both states each frame, so locks[i] is hidden exactly when i < Levels.
        // Levels = 3 hides locks[0] to locks[2]. A missing key (0) shows every lock, and a value
        // at or above the array length hides them all.
        for (int i = 0; i < locks.Length; i++)
        {
            if (i < locksvalue)
            {
                locks[i].SetActive(false);
            }
            else
            {
                locks[i].SetActive(true);
            }
            
        }


    }
    /// <summary>
    /// The time scale is reset because the WaitForSeconds in LoadNow runs on scaled time and would
    /// stall at a paused scale. The stage panels close right after the coroutine starts.
    /// </summary>
    public void Levels(string level_name)
    {
        Time.timeScale = 1;
        loadingpanel.SetActive(true);

        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
            }
        }

        StartCoroutine(LoadNow(level_name));
        stage_1.SetActive(false);
        stage_2.SetActive(false);
        stage_3.SetActive(false);
        stage_4.SetActive(false);
    }
    IEnumerator LoadNow(string lvlload)
    {
        yield return new WaitForSeconds(3.5f);
        SceneManager.LoadScene(lvlload);
       
        yield return null;
    }

    /// <summary>
    /// Each of Stage1 to Stage4 opens kamwala_panel together with its own stage panel and removes
    /// the "mainmenu" banner; Cross undoes all of this.
    /// </summary>
    public void Stage1()
    {
        kamwala_panel.SetActive(true);
        stage_1.SetActive(true);
        admob.Admob.Instance().removeNativeBanner("mainmenu");
    }
    public void Stage2()
    {
        kamwala_panel.SetActive(true);
        stage_2.SetActive(true);
        admob.Admob.Instance().removeNativeBanner("mainmenu");
    }
    public void Stage3()
    {
        kamwala_panel.SetActive(true);
        stage_3.SetActive(true);
        admob.Admob.Instance().removeNativeBanner("mainmenu");
    }
    public void Stage4()
    {
        kamwala_panel.SetActive(true);
        stage_4.SetActive(true);
        admob.Admob.Instance().removeNativeBanner("mainmenu");
    }
    public void Cross()
    {
        kamwala_panel.SetActive(false);
        stage_1.SetActive(false);
        stage_2.SetActive(false);
        stage_3.SetActive(false);
        stage_4.SetActive(false);
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 90), admob.AdPosition.MIDDLE_LEFT, 0, "YOUR_ADMOB_MENU_NATIVE_ID", "mainmenu");

    }
    public void addwait()
    {

    }
    /// <summary>
    /// The scene loads in this same call, so the loading panel is seen for at most one frame.
    /// </summary>
    public void OnStart()
    {
        admob.Admob.Instance().removeNativeBanner("mainmenu");
        loadtime = 6;
        loadingpanel.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
            }
        }
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
    }

    public void addwait123()
    {

    }

}
