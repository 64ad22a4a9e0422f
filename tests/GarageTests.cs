/*
 * Drives the garage scene, scene 1, through host command lines and checks the PlayerPrefs and
 * visible objects that result. "carselection ..." and "colorchange ..." lines call script methods,
 * and "wait" lines advance game time. Each timed stage is pinned between two waits that land just
 * before and just after it. Prices and unlock keys are checked only through their effects, such as
 * the cash left after a buy.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
    [Fact]
    public void GarageStartResetsTheSelectionRevealsInStagesAndShowsBalances()
    {
        // A saved selection of 3 must be put back to 1 on start, while the cash balance is only
        // read and shown.
        PlayerPrefs.SetInt("CarSelection_No", 3);
        PlayerPrefs.SetInt("TotalCash", 1234);
        Load(1);
        Do("wait 0.1");
        Assert.Equal(1, Pref("CarSelection_No"));
        Assert.Equal("1234", O("money").GetComponent<UnityEngine.UI.Text>().text);
        // The main panel appears between 0.1 and 3.4 seconds in, and car1 with the power panel
        // between 3.4 and 5.1 seconds.
        Assert.False(Shown("main_panel"));
        // Coins are set after load yet are shown at 3.4 seconds, so the coin text is filled in
        // later than the cash text.
        PlayerPrefs.SetInt("TotalCoins", 56);
        Do("wait 3.3");
        Assert.Equal("56", O("Coins").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal((true, false), (Shown("main_panel"), Shown("car1")));
        Do("wait 1.7");
        Assert.Equal((true, true), (Shown("car1"), Shown("power_panel")));
    }

    [Fact]
    public void EachPanelOpenerHidesTheOtherTwo()
    {
        Load(1);
        Do("wait 0.1", "carselection OnColors");
        Assert.Equal((true, false, false), (Shown("Colors_panel"), Shown("Rims_Panel"), Shown("car_selection_panel")));
        Do("carselection Tyres");
        Assert.Equal((false, true, false), (Shown("Colors_panel"), Shown("Rims_Panel"), Shown("car_selection_panel")));
        Do("carselection Cars");
        Assert.Equal((false, false, true), (Shown("Colors_panel"), Shown("Rims_Panel"), Shown("car_selection_panel")));
    }

    [Fact]
    public void BrowsingShowsOneCarWithItsPriceWhileLocked()
    {
        Load(1);
        // car3 shows with price_2. The price objects and unlock keys are numbered one below the
        // car, while the lock objects use the car's own number.
        Do("wait 5.2", "carselection car3_click");
        Assert.Equal((false, true, false), (Shown("car1"), Shown("car3"), Shown("car5")));
        Assert.Equal((true, false), (Shown("power_bar_3"), Shown("power_bar_1")));
        Assert.Equal((true, false), (Shown("price_2"), Shown("selectbuttton")));
        Assert.Equal(3, Pref("CarSelection_No"));
        // Once unlock2 is set, clicking car3 again swaps its price for the select button. car1
        // needs no key and shows select straight away.
        PlayerPrefs.SetInt("unlock2", 2);
        Do("carselection car3_click");
        Assert.Equal((false, true), (Shown("price_2"), Shown("selectbuttton")));
        Do("carselection car1_click");
        Assert.Equal((true, false, true), (Shown("car1"), Shown("car3"), Shown("selectbuttton")));
        Assert.Equal(1, Pref("CarSelection_No"));
    }

    [Fact]
    public void BuyUnlocksTheShownCarForAnExactBalance()
    {
        PlayerPrefs.SetInt("TotalCash", 5000);
        Load(1);
        // With 5000 cash, buying car2 leaves 0, so a purchase goes through when the cash equals
        // the price exactly. It also sets unlock1 and swaps the lock and price for select.
        Do("wait 0.1", "carselection car2_click", "carselection Buy");
        Assert.Equal((0, 1), (Pref("TotalCash"), Pref("unlock1")));
        Assert.Equal((false, true, false), (Shown("car_lock2"), Shown("selectbuttton"), Shown("price_1")));
    }

    [Fact]
    public void BuyRefusesTooLittleCashAndCarOne()
    {
        // 29999 is not enough for car5, so cash, unlock4 and the lock stay as they were, and the
        // warning shows.
        PlayerPrefs.SetInt("TotalCash", 29999);
        Load(1);
        Do("wait 0.1", "carselection car5_click", "carselection Buy");
        Assert.Equal((29999, 0), (Pref("TotalCash"), Pref("unlock4")));
        Assert.Equal((true, true), (Shown("not_enough_coins"), Shown("car_lock5")));
        // The warning hides between 4.0 and 4.1 seconds after the refused buy.
        Do("wait 3.9");
        Assert.True(Shown("not_enough_coins"));
        Do("wait 0.1");
        Assert.False(Shown("not_enough_coins"));
        // Buying car1 neither charges anything nor shows the warning.
        Do("carselection car1_click", "carselection Buy");
        Assert.Equal(29999, Pref("TotalCash"));
        Assert.False(Shown("not_enough_coins"));
    }

    [Fact]
    public void CoinsPanelTogglesAndConvertsEachCoinToFiveCash()
    {
        PlayerPrefs.SetInt("TotalCoins", 120);
        PlayerPrefs.SetInt("TotalCash", 10);
        Load(1);
        // Worked example: 120 coins at five cash each add 600 to 10, giving 610. The conversion
        // lands between 1.3 and 1.4 seconds after ConvertCoins, and until then coins_pic shows and
        // the coin balance stays at 120.
        Do("wait 0.1", "carselection ShowCoinsPanel");
        Assert.True(Shown("ConvertPanel"));
        Do("carselection ShowCoinsPanel");
        Assert.False(Shown("ConvertPanel"));
        Do("carselection ShowCoinsPanel", "carselection ConvertCoins");
        Assert.Equal((false, true), (Shown("ConvertPanel"), Shown("coins_pic")));
        Do("wait 1.2");
        Assert.Equal(120, Pref("TotalCoins"));
        Do("wait 0.1");
        Assert.Equal((610, 0), (Pref("TotalCash"), Pref("TotalCoins")));
        Assert.False(Shown("coins_pic"));
        // After a conversion the first toggle opens the panel again, so converting leaves it
        // closed.
        Do("carselection ShowCoinsPanel");
        Assert.True(Shown("ConvertPanel"));
    }

    [Fact]
    public void FreeVideosTogglesItsPanel()
    {
        Load(1);
        Do("wait 0.1", "carselection freevideos");
        Assert.True(Shown("free_videos_panel"));
        Do("carselection freevideos");
        Assert.False(Shown("free_videos_panel"));
    }

    [Fact]
    public void ChangeCarColorStoresTheCodeAndTintsTheSelectedBody()
    {
        Load(1);
        // "BLUE" is stored as 2 and tints the body that GameObject.Find returns, which after 5.2
        // seconds belongs to the shown car.
        Do("wait 5.2", "colorchange changeCarColor BLUE");
        Assert.Equal(2, Pref("Colors"));
        Assert.Equal(Color.blue, ColourOf(GameObject.Find("body")));
    }

    [Fact]
    public void ColourNamesAreExactOtherwiseYellowAndRedKeepsTheMaterial()
    {
        Load(1);
        // Colour names are case-sensitive. Lower-case "blue" is stored as 3 and tints yellow,
        // "red" is stored as 5 but keeps the yellow, and "green" tints green.
        Do("wait 5.2", "carselection car2_click", "colorchange changeCarColor blue");
        Assert.Equal(3, Pref("Colors"));
        var body = GameObject.Find("body");
        Assert.Equal(Color.yellow, ColourOf(body));
        Do("colorchange changeCarColor red");
        Assert.Equal(5, Pref("Colors"));
        Assert.Equal(Color.yellow, ColourOf(body));
        Do("colorchange changeCarColor green");
        Assert.Equal(Color.green, ColourOf(body));
        // The body that O looks up by name stays red, so only the selected car2 is recoloured.
        Assert.Equal(Color.red, ColourOf(O("body")));
    }

    [Fact]
    public void RimPutsThatTextureOfTheSelectedCarOnTheShownTyres()
    {
        // Rim 3 with car4 selected must put car4_rims3 on the shown tyre without logging an error,
        // while the tyre that O finds keeps car1_rims3.
        PlayerPrefs.SetInt("Rim", 3);
        var log = new System.IO.StringWriter();
        System.Console.SetError(log);
        Load(1);
        Do("wait 5.2", "carselection car4_click", "wait 0.1");
        Assert.DoesNotContain("error:", log.ToString());
        Assert.Equal("car4_rims3", GameObject.Find("tyre2").GetComponent<MeshRenderer>().material.mainTexture.name);
        Assert.Equal("car1_rims3", O("tyre2").GetComponent<MeshRenderer>().material.mainTexture.name);
    }

    [Fact]
    public void RimZeroLeavesTheTyresAlone()
    {
        Load(1);
        Do("wait 5.2");
        // With no Rim saved, the shown tyre keeps no main texture.
        Assert.Null(GameObject.Find("tyre1").GetComponent<MeshRenderer>().material.mainTexture);
    }

    [Fact]
    public void SelectGoesBackToTheMenu()
    {
        Load(1);
        // Select returns to scene 0 without waiting for the staged reveal.
        Do("carselection select");
        Assert.Equal(0, Application.loadedLevel);
    }
}
