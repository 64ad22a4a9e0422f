/*
 * Runs the garage screen, where the player browses five cars, buys locked ones with cash, converts
 * coins to cash and switches between the car, colour and rim panels. Lasting state lives in
 * PlayerPrefs: CarSelection_No holds the car on display, TotalCash and TotalCoins hold the
 * balances, and unlock1 to unlock4 record purchases of cars 2 to 5. The carN_click handlers set
 * CarSelection_No, Buy reads it to pick the price, and Update redraws both balances every frame.
 * Timed effects work by activating an object and then scheduling, through Invoke with a method
 * name as a string, a method that deactivates it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class carselection : MonoBehaviour
{
    public GameObject Colors_panel;
    public GameObject car_selection_panel;
    public GameObject Rims_Panel;
    public GameObject maincamera;
    /// <summary>
    /// car1 to car5 are the display models, with one active at a time. price_1 to price_4 are the
    /// price tags for cars 2 to 5, so each tag's index is one lower than its car's number.
    /// </summary>
    public GameObject car1, car2, car3, car4, car5, price_1, price_2, price_3, price_4;
    public GameObject power_bar_1, power_bar_2, power_bar_3, power_bar_4, power_bar_5;
    public GameObject selectbuttton;
    /// <summary>
    /// These are the lock overlays for cars 2 to 5. Car 1 has none because no code path ever locks
    /// it.
    /// </summary>
    public GameObject car_lock2, car_lock3, car_lock4, car_lock5;
    public GameObject not_enough_coins, coins_sound, congratulations_sound;
    public GameObject ConvertPanel;
    public Text money;
    public Text Coins;
    public GameObject coins_pic;
    public GameObject free_videos_panel;
    /// <summary>
    /// onclick_videos and onclick_conversion record whether the video panel and the convert panel
    /// are open, so the same button opens its panel on one press and closes it on the next.
    /// </summary>
    bool onclick_videos = false;
    bool onclick_rims = false;
    bool onclick_conversion = false;
    bool onclick_cars = false;
    public GameObject congratulations_pic;
    public GameObject MiveVo_Panel;
    public GameObject car_click_sound, panel_active_sound;
    public GameObject music;

    // Use this for initialization
    void Start()
    {
        // Car 1 is the model left visible on entry, so the saved selection is reset to match it.
        // Buy and change_tyres both read this key.
        PlayerPrefs.SetInt("CarSelection_No", 1);

        music.SetActive(true);
        // Invoke delays run on scaled time, so a timeScale of 0 would stop every delayed call in
        // this class from firing.
        Time.timeScale = 1;

        panel_active_sound.SetActive(false);

        congratulations_sound.SetActive(false);

        // The click sound object is turned on at entry, and offkrdobhai turns it off one second
        // later.
        car_click_sound.SetActive(true);

        Invoke("offkrdobhai", 1f);

        this.MiveVo_Panel.SetActive(true);
        this.coins_sound.SetActive(false);

        this.congratulations_pic.SetActive(false);


        this.ConvertPanel.SetActive(false);

        this.price_1.SetActive(false);
        this.price_2.SetActive(false);
        this.price_3.SetActive(false);
        this.price_4.SetActive(false);

        this.power_bar_2.SetActive(false);
        this.power_bar_3.SetActive(false);
        this.power_bar_4.SetActive(false);
        this.power_bar_5.SetActive(false);

        this.car2.SetActive(false);
        this.car3.SetActive(false);

        Colors_panel.SetActive(false);

        Invoke("wait", 1.0f);
        Rims_Panel.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        // The balances are re-read every frame rather than when they change. Cash spent by Buy or
        // added by newwait therefore appears on the next frame without an explicit refresh.
        money.text = PlayerPrefs.GetInt("TotalCash").ToString();
        Coins.text = PlayerPrefs.GetInt("TotalCoins").ToString();

    }

    /// <summary>
    /// Shows the colour panel and hides the car and rim panels, so only one of the three is open.
    /// zip_off turns the panel sound off after 0.9 seconds. Tyres and Cars follow the same pattern
    /// for their own panels.
    /// </summary>
    public void OnColors()
    {
        this.Colors_panel.SetActive(true);
        panel_active_sound.SetActive(true);
        Invoke("zip_off", 0.9f);
        this.car_selection_panel.SetActive(false);
        this.Rims_Panel.SetActive(false);
    }

    public void Tyres()
    {
        this.Rims_Panel.SetActive(true);
        panel_active_sound.SetActive(true);
        Invoke("zip_off", 0.9f);
        this.car_selection_panel.SetActive(false);
        this.Colors_panel.SetActive(false);
    }

    public void FreeCoins()
    {

    }

    /// <summary>
    /// Charges for the car currently on display, as stored in CarSelection_No. Cars 2 to 5 cost
    /// 5000, 10000, 20000 and 30000. The check uses &gt;=, so with exactly 5000 cash car 2 is
    /// bought and cash drops to 0. On success the lock and price tag are hidden, Select appears and
    /// the unlock key is stored. On failure a warning shows for four seconds.
    /// </summary>
    public void Buy()
    {
        switch (PlayerPrefs.GetInt("CarSelection_No"))
        {


            case 2:
                if (PlayerPrefs.GetInt("TotalCash") >= 5000)
                {
                    this.car_lock2.SetActive(false);
                    this.selectbuttton.SetActive(true);
                    this.price_1.SetActive(false);
                    PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 5000);
                    // Each unlock key stores its own number (unlock1 = 1 through unlock4 = 4), and
                    // carN_click compares against that exact value. A key that was never set reads
                    // as 0, which counts as locked.
                    PlayerPrefs.SetInt("unlock1", 1);
                    this.congratulations_sound.SetActive(true);
                    this.congratulations_pic.SetActive(true);
                    // paiwait hides the congratulations picture and sound after 2.5 seconds.
                    Invoke("paiwait", 2.5f);
                    break;
                }
                else
                {
                    this.car_lock2.SetActive(true);
                    this.not_enough_coins.SetActive(true);

                    // wait23 hides the warning after four seconds. The lock is set active again,
                    // so the car stays shown as locked.
                    Invoke("wait23", 4.0f);
                    break;
                }

            case 3:
                if (PlayerPrefs.GetInt("TotalCash") >= 10000)
                {
                    this.car_lock3.SetActive(false);
                    this.selectbuttton.SetActive(true);
                    this.price_2.SetActive(false);
                    PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 10000);
                    PlayerPrefs.SetInt("unlock2", 2);
                    this.congratulations_pic.SetActive(true);
                    this.congratulations_sound.SetActive(true);

                    Invoke("paiwait", 2.5f);
                    break;
                }
                else
                {
                    this.car_lock3.SetActive(true);
                    this.not_enough_coins.SetActive(true);

                    Invoke("wait23", 4.0f);
                    break;
                }

            case 4:
                if (PlayerPrefs.GetInt("TotalCash") >= 20000)
                {
                    this.car_lock4.SetActive(false);
                    this.selectbuttton.SetActive(true);
                    this.price_3.SetActive(false);
                    PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 20000);
                    PlayerPrefs.SetInt("unlock3", 3);
                    this.congratulations_pic.SetActive(true);
                    this.congratulations_sound.SetActive(true);

                    Invoke("paiwait", 2.5f);
                    break;
                }
                else
                {
                    this.car_lock4.SetActive(true);
                    this.not_enough_coins.SetActive(true);

                    Invoke("wait23", 4.0f);
                    break;
                }

            case 5:
                if (PlayerPrefs.GetInt("TotalCash") >= 30000)
                {
                    this.car_lock5.SetActive(false);
                    this.selectbuttton.SetActive(true);
                    this.price_4.SetActive(false);
                    PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 30000);
                    PlayerPrefs.SetInt("unlock4", 4);
                    this.congratulations_pic.SetActive(true);
                    this.congratulations_sound.SetActive(true);

                    Invoke("paiwait", 2.5f);
                    break;
                }
                else
                {
                    this.car_lock5.SetActive(true);
                    this.not_enough_coins.SetActive(true);

                    Invoke("wait23", 4.0f);
                    break;
                }

            // Car 1, or any value outside 2 to 5, has nothing to buy, so only a log line is
            // written.
            default:
                print("taylor");
                break;
        }
    }

    /// <summary>
    /// This is the second step of coin conversion, which ConvertCoins schedules at 0.9 seconds. It
    /// starts the coin sound, and newwait does the exchange 0.4 seconds later.
    /// </summary>
    public void soundkr()
    {
        this.coins_sound.SetActive(true);
        Invoke("newwait", 0.4f);
    }

    public void newwait()
    {
        this.coins_sound.SetActive(false);

        // Each coin is worth 5 cash, so 12 coins add 60 to TotalCash. TotalCoins is then cleared
        // so the same coins are not converted twice. With zero coins, nothing changes.
        int cash = PlayerPrefs.GetInt("TotalCoins") * 5;
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + cash);
        PlayerPrefs.SetInt("TotalCoins", 0);

    }


    public void Cars()
    {
        this.car_selection_panel.SetActive(true);
        panel_active_sound.SetActive(true);
        Invoke("zip_off", 0.9f);
        Colors_panel.SetActive(false);
        Rims_Panel.SetActive(false);
    }

    public void zip_off()
    {
        panel_active_sound.SetActive(false);
    }

    public void wait()
    {
        Invoke("wait2", 2.0f);
    }

    public void wait2()
    {

    }

    /// <summary>
    /// Displays car 1 with its power bar and the Select button. Car 1 needs no unlock check, so
    /// every price tag is hidden. The other carN_click handlers do the same for their own car, but
    /// they show Select only when the matching unlock key holds its expected value. Otherwise they
    /// show that car's price tag instead.
    /// </summary>
    public void car1_click()
    {

        this.car_click_sound.SetActive(true);

        Invoke("offkrdobhai", 1f);

        this.price_1.SetActive(false);
        this.price_2.SetActive(false);
        this.price_3.SetActive(false);
        this.price_4.SetActive(false);

        this.car1.SetActive(true);
        this.car2.SetActive(false);
        this.car3.SetActive(false);
        this.car4.SetActive(false);
        this.car5.SetActive(false);

        this.selectbuttton.SetActive(true);

        this.power_bar_1.SetActive(true);
        this.power_bar_2.SetActive(false);
        this.power_bar_3.SetActive(false);
        this.power_bar_4.SetActive(false);
        this.power_bar_5.SetActive(false);



        // Buy and change_tyres both act on whichever car number was stored last.
        PlayerPrefs.SetInt("CarSelection_No", 1);

    }


    public void offkrdobhai()
    {
        this.car_click_sound.SetActive(false);
    }

    public void car2_click()
    {
        this.car_click_sound.SetActive(true);

        Invoke("offkrdobhai", 1f);

        // Car 2 counts as bought once Buy has stored 1 under unlock1.
        if (PlayerPrefs.GetInt("unlock1") == 1)
        {
            this.price_1.SetActive(false);
            this.price_2.SetActive(false);
            this.price_3.SetActive(false);
            this.price_4.SetActive(false);
            this.selectbuttton.SetActive(true);
        }
        else
        {
            print("hogyakamm");
            this.selectbuttton.SetActive(false);
            this.price_1.SetActive(true);
            this.price_2.SetActive(false);
            this.price_3.SetActive(false);
            this.price_4.SetActive(false);
        }



        this.power_bar_1.SetActive(false);
        this.power_bar_2.SetActive(true);
        this.power_bar_3.SetActive(false);
        this.power_bar_4.SetActive(false);
        this.power_bar_5.SetActive(false);

        this.car1.SetActive(false);
        this.car2.SetActive(true);
        this.car3.SetActive(false);
        this.car4.SetActive(false);
        this.car5.SetActive(false);

        PlayerPrefs.SetInt("CarSelection_No", 2);
    }

    public void car3_click()
    {
        this.car_click_sound.SetActive(true);

        Invoke("offkrdobhai", 1f);

        if (PlayerPrefs.GetInt("unlock2") == 2)
        {
            this.selectbuttton.SetActive(true);
            this.price_1.SetActive(false);
            this.price_2.SetActive(false);
            this.price_3.SetActive(false);
            this.price_4.SetActive(false);
        }
        else
        {
            this.selectbuttton.SetActive(false);
            this.price_1.SetActive(false);
            this.price_2.SetActive(true);
            this.price_3.SetActive(false);
            this.price_4.SetActive(false);
        }



        this.power_bar_1.SetActive(false);
        this.power_bar_2.SetActive(false);
        this.power_bar_3.SetActive(true);
        this.power_bar_4.SetActive(false);
        this.power_bar_5.SetActive(false);

        this.car1.SetActive(false);
        this.car2.SetActive(false);
        this.car3.SetActive(true);
        this.car4.SetActive(false);
        this.car5.SetActive(false);

        PlayerPrefs.SetInt("CarSelection_No", 3);
    }

    public void car4_click()
    {
        this.car_click_sound.SetActive(true);

        Invoke("offkrdobhai", 1f);

        if (PlayerPrefs.GetInt("unlock3") == 3)
        {
            this.selectbuttton.SetActive(true);
            this.price_1.SetActive(false);
            this.price_2.SetActive(false);
            this.price_3.SetActive(false);
            this.price_4.SetActive(false);
        }
        else
        {
            this.selectbuttton.SetActive(false);
            this.price_1.SetActive(false);
            this.price_2.SetActive(false);
            this.price_3.SetActive(true);
            this.price_4.SetActive(false);
        }



        this.power_bar_1.SetActive(false);
        this.power_bar_2.SetActive(false);
        this.power_bar_3.SetActive(false);
        this.power_bar_4.SetActive(true);
        this.power_bar_5.SetActive(false);

        this.car1.SetActive(false);
        this.car2.SetActive(false);
        this.car3.SetActive(false);
        this.car4.SetActive(true);
        this.car5.SetActive(false);

        PlayerPrefs.SetInt("CarSelection_No", 4);
    }

    public void car5_click()
    {
        this.car_click_sound.SetActive(true);

        Invoke("offkrdobhai", 1f);
        if (PlayerPrefs.GetInt("unlock4") == 4)
        {
            this.selectbuttton.SetActive(true);
            this.price_1.SetActive(false);
            this.price_2.SetActive(false);
            this.price_3.SetActive(false);
            this.price_4.SetActive(false);
        }
        else
        {
            this.selectbuttton.SetActive(false);
            this.price_1.SetActive(false);
            this.price_2.SetActive(false);
            this.price_3.SetActive(false);
            this.price_4.SetActive(true);
        }



        this.power_bar_1.SetActive(false);
        this.power_bar_2.SetActive(false);
        this.power_bar_3.SetActive(false);
        this.power_bar_4.SetActive(false);
        this.power_bar_5.SetActive(true);

        this.car1.SetActive(false);
        this.car2.SetActive(false);
        this.car3.SetActive(false);
        this.car4.SetActive(false);
        this.car5.SetActive(true);

        PlayerPrefs.SetInt("CarSelection_No", 5);
    }


    public void wait23()
    {
        not_enough_coins.SetActive(false);
    }

    /// <summary>
    /// Toggles the convert panel. The flag, not the panel's active state, decides which way the
    /// toggle goes, which is why ConvertCoins resets the flag when it closes the panel itself.
    /// </summary>
    public void ShowCoinsPanel()
    {

        if (onclick_conversion)
        {
            ConvertPanel.SetActive(false);
            onclick_conversion = false;
            print("true");
        }
        else
        {
            onclick_conversion = true;
            print("false");

            ConvertPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Runs the conversion as a timed sequence. coins_pic shows now and convertkrdo hides it at 1.0
    /// seconds. The coin sound starts at 0.9 seconds through soundkr, and the balances change at
    /// 1.3 seconds in newwait.
    /// </summary>
    public void ConvertCoins()
    {
        ConvertPanel.SetActive(false);
        onclick_conversion = false;
        coins_pic.SetActive(true);
        Invoke("soundkr", 0.9f);

        Invoke("convertkrdo", 1.0f);

    }

    public void convertkrdo()
    {
        coins_pic.SetActive(false);
    }


    /// <summary>
    /// Uses the same toggle pattern as ShowCoinsPanel, but plays the panel sound on every press,
    /// whether the panel is opening or closing.
    /// </summary>
    public void freevideos()
    {
        panel_active_sound.SetActive(true);

        Invoke("zip_off", 0.9f);
        if (onclick_videos)
        {
            free_videos_panel.SetActive(false);
            onclick_videos = false;
            print("true");
        }
        else
        {
            onclick_videos = true;
            print("false");

            free_videos_panel.SetActive(true);
        }
    }

    /// <summary>
    /// Loads the scene at build index 0. The chosen car carries over to that scene through
    /// CarSelection_No in PlayerPrefs.
    /// </summary>
    public void select()
    {
        Application.LoadLevel(0);
    }

    public void paiwait()
    {
        this.congratulations_pic.SetActive(false);
        this.congratulations_sound.SetActive(false);
    }

}
