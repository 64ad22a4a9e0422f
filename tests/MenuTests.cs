/*
 * Drives the main menu, scene 0, through host commands for the mainmenu, levelManager and
 * LevelManager1 scripts. It checks panels, saved prefs, banner and ad lines, opened pages and
 * scene loads. On start the menu overwrites several prefs and the steering settings, then reveals
 * its parts in timed stages. The level-select panels follow the saved Levels value and keep up
 * with changes to it while the scene runs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuStartShowsAnAdResetsSavedValuesAndSwapsTheLoadingBanner()
    {
        // Start overwrites these prefs with 1, 5, 0 and 1, sets Volume to 1 and switches steering
        // from the accelerometer to the steering wheel, whatever was saved.
        PlayerPrefs.SetInt("CarSelection_No", 7);
        PlayerPrefs.SetInt("Rim", -1);
        PlayerPrefs.SetInt("steering_option", 4);
        PlayerPrefs.SetInt("Colors", 7);
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        Load(0);
        Do("wait 0.1");
        Assert.Contains("ad: admob interstitial", Seen());
        Assert.Equal((1, 5, 0, 1, 1), (Pref("CarSelection_No"), Pref("Rim"), Pref("steering_option"), Pref("Colors"), Pref("Volume")));
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.True(Shown("loading"));
        // The loading banner hides between 5.4 and 5.5 seconds, and the menu banner is then shown.
        Do("wait 5.3");
        Assert.True(Shown("loading"));
        Do("wait 0.1");
        Assert.False(Shown("loading"));
        Assert.Contains("banner shown: mainmenu", Seen());
    }

    [Fact]
    public void AdsUnlockKeepsInterstitialsAwayFromMenuAndRestart()
    {
        // With ADSUNLOCK at 1, neither the menu start nor a race restart prints an interstitial.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Load(0);
        Load(2);
        Do("wait 4.6", "GUIManager restart");
        Assert.DoesNotContain("interstitial", Seen());
    }

    [Fact]
    public void StagedRevealShowsTheAnimationThenTheModesPanel()
    {
        Load(0);
        // The animation shows between 4.4 and 4.5 seconds, and the modes panel between 4.5 and 5.8
        // seconds.
        Do("wait 4.4");
        Assert.False(Shown("main_animation"));
        Do("wait 0.1");
        Assert.True(Shown("main_animation"));
        Assert.False(Shown("Modes_panel"));
        Do("wait 1.3");
        Assert.True(Shown("Modes_panel"));
    }

    [Fact]
    public void PrivacyButtonStaysUntilConsent()
    {
        Load(0);
        Do("wait 0.1", "mainmenu onprivacy_button");
        Assert.True(Shown("privacy_panel"));
        // Declining only hides the panel, while accepting stores privacy as 1 and also hides the
        // button.
        Do("mainmenu privacy_no", "wait 0.1");
        Assert.False(Shown("privacy_panel"));
        Assert.True(Shown("privacy_button"));
        Do("mainmenu onprivacy_button", "mainmenu privacy_yes", "wait 0.1");
        Assert.Equal(1, Pref("privacy"));
        Assert.False(Shown("privacy_panel"));
        Assert.False(Shown("privacy_button"));
        Do("mainmenu Onprivacypolicy_click");
        Assert.Contains("open https://games.example/p/privacy-policy.html", Seen());
    }

    [Fact]
    public void LinksOpenTheirUrls()
    {
        Load(0);
        Do("mainmenu rate", "mainmenu more_games");
        var seen = Seen();
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.tracks.car", seen);
        Assert.Contains("open http://play.google.com/store/apps/developer?id=Example+Games", seen);
    }

    [Fact]
    public void LevelAndSettingToggleTheirPanelsWithAClickSound()
    {
        Load(0);
        // Level hides the modes panel and shows a click panel, which is gone 0.9 seconds later. A
        // second Level brings the modes panel back.
        Do("wait 0.1", "mainmenu Level");
        Assert.False(Shown("Modes_panel"));
        Assert.True(Shown("panel_sound"));
        Do("mainmenu Level");
        Assert.True(Shown("Modes_panel"));
        Do("wait 0.9");
        Assert.False(Shown("panel_sound"));
        Do("mainmenu setting");
        Assert.True(Shown("setting_panel"));
        Do("mainmenu setting");
        Assert.False(Shown("setting_panel"));
    }

    [Fact]
    public void QuitDialogOpensClosesAndQuits()
    {
        Load(0);
        // The click panel appears between 0.5 and 0.6 seconds after the quit dialog opens. Yes
        // sets Engine.quit and prints "quit" last.
        Do("wait 1", "mainmenu quite");
        Assert.True(Shown("quit_panel"));
        Do("wait 0.5");
        Assert.False(Shown("panel_sound"));
        Do("wait 0.1");
        Assert.True(Shown("panel_sound"));
        Do("mainmenu no");
        Assert.False(Shown("quit_panel"));
        Do("mainmenu quite", "mainmenu yes");
        Assert.True(Engine.quit);
        Assert.EndsWith("quit\n", Seen().Replace("\r", ""));
    }

    [Fact]
    public void CarSelectionOpensTheGarage()
    {
        Load(0);
        Do("mainmenu car_selection");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ModesShowOnePanelAndCrossesClose()
    {
        Load(0);
        // Only one mode panel shows at a time. cross_1 closes it and returns to the modes panel,
        // while cross closes both.
        Do("wait 6", "levelManager Mode_2");
        Assert.True(Shown("mode_2_panel"));
        Do("levelManager Mode_4");
        Assert.Equal((false, true), (Shown("mode_2_panel"), Shown("mode_4_panel")));
        Do("levelManager cross_1");
        Assert.Equal((false, true), (Shown("mode_4_panel"), Shown("Modes_panel")));
        Do("levelManager Mode_1", "levelManager cross");
        Assert.Equal((false, false), (Shown("mode_1_panel"), Shown("Modes_panel")));
    }

    [Fact]
    public void LevelSelectFollowsProgressAndLoadsTheChosenLevel()
    {
        PlayerPrefs.SetInt("Levels", 5);
        Load(0);
        Do("wait 6");
        // With Levels at 5, lock6 is cleared and lock7 stays, so one level past the saved value is
        // open. The second stage is unlocked too.
        Assert.Equal((false, false, false, false, true), (Shown("level_1_5"), Shown("unlock_1"), Shown("stage_2_lock"), Shown("lock6"), Shown("lock7")));
        Assert.True(Shown("level_6_10"));
        Seen();
        // Opening a stage removes the menu banner, and closing it shows the banner again.
        Do("LevelManager1 Stage2");
        Assert.Equal((true, true), (Shown("kamwala_panel"), Shown("stage_2")));
        Assert.Contains("banner removed: mainmenu", Seen());
        Do("LevelManager1 Cross");
        Assert.Equal((false, false), (Shown("kamwala_panel"), Shown("stage_2")));
        Assert.Contains("banner shown: mainmenu", Seen());
        // level3 shows the loading panel, and scene 4 loads between 3.4 and 3.5 seconds later.
        // OnStart loads scene 2.
        Do("LevelManager1 Levels level3");
        Assert.True(Shown("loadingpanel"));
        Do("wait 3.4");
        Assert.Equal(0, Application.loadedLevel);
        Do("wait 0.1");
        Assert.Equal(4, Application.loadedLevel);
        Load(0);
        Do("LevelManager1 OnStart");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void GroupPanelsHideAtAMilestoneAndStagesUnlockPastIt()
    {
        PlayerPrefs.SetInt("Levels", 4);
        Load(0);
        Do("wait 0.1");
        // With Levels at 4, lock5 is cleared but lock6 stays and stage 2 stays locked, so stage 2
        // opens only once Levels reaches 5.
        Assert.Equal((false, true, true, false, true), (Shown("level_1_5"), Shown("unlock_1"), Shown("stage_2_lock"), Shown("lock5"), Shown("lock6")));
        // Raising Levels to 20 mid-scene takes effect within 0.1 seconds, hiding the later group
        // panel and the stage and level locks.
        PlayerPrefs.SetInt("Levels", 20);
        Do("wait 0.1");
        Assert.Equal((false, false, false), (Shown("level_16_17"), Shown("unlock_4"), Shown("lock20")));
    }
}
