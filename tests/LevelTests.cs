/*
 * Drives the race scenes, 2 and 3, through host commands: "enter" fires the named trigger,
 * "GUIManager" presses a button and "wait" advances game time. The chosen car, colour and level
 * progress come from PlayerPrefs set before Load. Ads and opened pages are checked in the captured
 * output. Delayed steps are pinned between two waits, such as the pause slowdown landing between
 * 1.4 and 1.5 seconds.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// The spawned car is found by its Player tag, because its name is the prefab's name with
    /// "(Clone)" added.
    /// </summary>
    static GameObject Car => GameObject.FindWithTag("Player");

    [Fact]
    public void IntroShowsTheChosenCarThenCountsDownAndStopsTheCameraTurnAtGo()
    {
        // Selection 2 shows only the second intro car, and colour code 2 paints its body blue.
        PlayerPrefs.SetInt("CarSelection_No", 2);
        PlayerPrefs.SetInt("Colors", 2);
        Load(2);
        Do("wait 0.1");
        Assert.Equal((true, false), (Shown("katchi_car2"), Shown("katchi_car1")));
        Assert.Equal(Color.blue, ColourOf(O("body_2_katchi")));
        // By 4.6 seconds the intro car hides and the countdown starts on "three" with the red
        // light. Each further second advances one step, and GO with the green light follows three
        // seconds after "three".
        Do("wait 4.5");
        Assert.Equal((false, true, true, false), (Shown("katchi_car2"), Shown("three"), Shown("red1"), Shown("green1")));
        Do("wait 1");
        Assert.Equal((false, true), (Shown("three"), Shown("two")));
        Do("wait 1");
        Assert.Equal((false, true), (Shown("two"), Shown("one")));
        Do("wait 1");
        Assert.Equal((false, true, false, true), (Shown("one"), Shown("GO"), Shown("red1"), Shown("green1")));
        Do("wait 1");
        Assert.False(Shown("GO"));
        // By the time GO hides, the camera has turned to about 40 degrees about Y, and it then
        // holds still.
        var turned = O("RCC_CAM").transform.rotation.eulerAngles.y;
        Assert.InRange(turned, 39.9f, 40.1f);
        Do("wait 1");
        Assert.Equal(turned, O("RCC_CAM").transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void RaceStartSpawnsThePaintedCarAtCarPosAndStartsAds()
    {
        // Selection 3 spawns car3 at (0, 0, 10), and colour code 4 paints car_body white once the
        // race has begun.
        PlayerPrefs.SetInt("CarSelection_No", 3);
        PlayerPrefs.SetInt("Colors", 4);
        Load(2);
        Assert.Equal("car3(Clone)", Car.name);
        Assert.Equal(new Vector3(0, 0, 10), Car.transform.position);
        Do("wait 4.6");
        Assert.Equal(Color.white, ColourOf(GameObject.Find("car_body")));
        Seen();
        // "show" prints the object's state, and the printed colour must read white.
        Do("show car_body");
        Assert.Matches("car_body: shown, .* colour RGBA\\(1.000, 1.000, 1.000", Seen());
        Assert.True(admob.Admob.Instance().isRewardedVideoReady());
    }

    [Fact]
    public void RaceLeavesARedCarRed()
    {
        // Colour code 5 leaves the body red.
        PlayerPrefs.SetInt("Colors", 5);
        Load(2);
        Do("wait 4.6");
        Assert.Equal(Color.red, ColourOf(GameObject.Find("car_body")));
    }

    [Fact]
    public void PauseShowsOneAdAndSlowsTimeSettingTogglesResumeRestores()
    {
        Load(2);
        Do("wait 4.6");
        Seen();
        // Pausing prints exactly one ad line. Time stays at normal speed for 1.4 seconds and drops
        // to 0.001 by 1.5 seconds.
        Do("GUIManager pause");
        Assert.True(Shown("pausepanel"));
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Seen(), "^ad: ", System.Text.RegularExpressions.RegexOptions.Multiline));
        Do("wait 1.4");
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.1");
        Assert.Equal(0.001f, Time.timeScale);
        // Opening settings restores normal speed, and resume hides both panels at normal speed.
        Do("GUIManager setting");
        Assert.Equal((true, 1f), (Shown("setting_panel"), Time.timeScale));
        Do("GUIManager setting");
        Assert.False(Shown("setting_panel"));
        Do("GUIManager setting", "GUIManager resume");
        Assert.Equal((false, false, 1f), (Shown("pausepanel"), Shown("setting_panel"), Time.timeScale));
        // After resuming one second into a pause, speed is still normal a second later, so the
        // slowdown due at 1.5 seconds does not override an earlier resume.
        Do("GUIManager pause", "wait 1", "GUIManager resume", "wait 1");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void NavigationLeavesRestartsAndOpensUrls()
    {
        Load(3);
        // More and rate each open a store page. Restart shows an interstitial and reloads scene 3,
        // next goes to scene 0, home to 0 and car_selection to 1.
        Do("wait 4.6", "GUIManager more", "GUIManager rate");
        var seen = Seen();
        Assert.Contains("open http://play.google.com/store/apps/developer?id=Sample+Games", seen);
        Assert.Contains("open https://play.google.com/store/apps/details?id=", seen);
        Do("GUIManager restart");
        Assert.Contains("ad: admob interstitial\n", Seen().Replace("\r", ""));
        Assert.Equal(3, Application.loadedLevel);
        Do("wait 4.6", "GUIManager next");
        Assert.Equal(0, Application.loadedLevel);
        foreach (var (tap, scene) in new[] { ("home", 0), ("car_selection", 1) })
        {
            Load(3);
            Do("wait 4.6", "GUIManager " + tap);
            Assert.Equal(scene, Application.loadedLevel);
        }
    }

    [Fact]
    public void ContinueAfterAVideoPutsTheCarAtTheLastCheckpointFrozenForASecond()
    {
        Load(2);
        // Continue puts the car at the checkpoint entered before failing, (0, 0, 100), with
        // position and rotation frozen 0.02 seconds later.
        Do("wait 4.6", "enter check_point", "enter failed", "wait 1", "GUIManager watch_video_continue");
        Assert.Contains("ad: admob rewarded video", Seen());
        Do("wait 0.02");
        Assert.Equal(new Vector3(0, 0, 100), Car.transform.position);
        Assert.Equal(RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation, Car.GetComponent<Rigidbody>().constraints);
        Assert.Equal((false, false), (Shown("failpanel"), Shown("watch_video_panel")));
        // The freeze is lifted between 0.97 and 1.02 seconds after continue.
        Do("wait 0.95");
        Assert.NotEqual(RigidbodyConstraints.None, Car.GetComponent<Rigidbody>().constraints);
        Do("wait 0.05");
        Assert.Equal(RigidbodyConstraints.None, Car.GetComponent<Rigidbody>().constraints);
    }

    [Fact]
    public void CompleteRewardsANewLevelShowsAnAdAndSlowsTime()
    {
        // With Levels at 1, completing scene 3 raises Levels to 2 and pays 40 coins. Time then
        // stays normal until between 1.65 and 1.7 seconds, when it drops to 0.001.
        PlayerPrefs.SetInt("Levels", 1);
        Load(3);
        Do("enter complete");
        Assert.True(Shown("complete_panel"));
        Assert.Equal((2, 40), (Pref("Levels"), Pref("TotalCoins")));
        Assert.Contains("ad: startapp interstitial", Seen());
        Do("wait 1.65");
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.05");
        Assert.Equal(0.001f, Time.timeScale);
    }

    [Fact]
    public void CompleteGivesNothingForALevelAlreadyPassed()
    {
        // With Levels already at 2, the same finish shows the panel but pays nothing and leaves
        // Levels unchanged.
        PlayerPrefs.SetInt("Levels", 2);
        Load(3);
        Do("enter complete");
        Assert.True(Shown("complete_panel"));
        Assert.Equal((2, 0), (Pref("Levels"), Pref("TotalCoins")));
    }

    [Fact]
    public void FailShowsThePanelAnAdAndTheVideoOfferForTenSeconds()
    {
        Load(2);
        Do("enter failed");
        Assert.True(Shown("failpanel"));
        Assert.Contains("ad: heyzap interstitial", Seen());
        // The video offer appears between 0.75 and 0.8 seconds after failing and hides between
        // 10.75 and 10.8 seconds, so it stays up for ten seconds.
        Do("wait 0.75");
        Assert.False(Shown("watch_video_panel"));
        Do("wait 0.05");
        Assert.True(Shown("watch_video_panel"));
        Do("wait 9.95");
        Assert.True(Shown("watch_video_panel"));
        Do("wait 0.05");
        Assert.False(Shown("watch_video_panel"));
    }

    [Fact]
    public void TrafficCarAppearsOnceAndEasesToItsTarget()
    {
        Load(2);
        Do("wait 0.1");
        Assert.False(Shown("chlnywaligari"));
        // The traffic car stays hidden until its trigger fires. A second later its x lies between
        // 15 and 19.9, so it eases toward its target rather than jumping there.
        Do("enter taffic_cube_in", "wait 0.02");
        Assert.True(Shown("chlnywaligari"));
        Do("wait 1");
        var x = O("chlnywaligari").transform.position.x;
        Assert.InRange(x, 15, 19.9f);
        // Once hidden from outside, it stays hidden, so the trigger shows it only once.
        O("chlnywaligari").SetActive(false);
        Do("wait 0.1");
        Assert.False(Shown("chlnywaligari"));
    }

    [Fact]
    public void CameraAndTimeTriggersSetTheirFlagsAndNormalTime()
    {
        Load(2);
        Do("wait 0.1");
        // Each trigger must restore normal speed from 0.001. container_switch_cam sets its static
        // flag, endha clears that flag, and endpoint clears Flip_Camera.switch_cam.
        Time.timeScale = 0.001f;
        Do("enter container_switch_cam");
        Assert.Equal((true, 1f), (container_switch_cam.container_switch_cam_1, Time.timeScale));
        Time.timeScale = 0.001f;
        Do("enter endha");
        Assert.Equal((false, 1f), (container_switch_cam.container_switch_cam_1, Time.timeScale));
        Flip_Camera.switch_cam = true;
        Time.timeScale = 0.001f;
        Do("enter endpoint");
        Assert.Equal((false, 1f), (Flip_Camera.switch_cam, Time.timeScale));
    }

    [Fact]
    public void RotatingTurnsTenDegreesASecondAboutY()
    {
        Load(2);
        Do("wait 1");
        // One second of game time turns "rotating" to 10 degrees about Y.
        Assert.InRange(O("rotating").transform.rotation.eulerAngles.y, 9.99f, 10.01f);
    }
}
