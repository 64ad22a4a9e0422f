/*
 * Stages the garage reveal. Everything starts hidden; the main panel, car panel and phatta appear
 * at 3.4 seconds, and car1 with the power panel follows 1.7 seconds later, at 5.1 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class carselection_animation_wait : MonoBehaviour
{
    public GameObject main_panel, car_panel, power_panel, car1, phatta;
    // Use this for initialization

    void Start()
    {
        main_panel.SetActive(false);
        car_panel.SetActive(false);
        power_panel.SetActive(false);
      
        phatta.SetActive(false);

        car1.SetActive(false);

        Invoke("wait", 3.4f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void wait()
    {
        this.main_panel.SetActive(true);
        this.car_panel.SetActive(true);
        this.phatta.SetActive(true);


        // This delay counts from when wait runs, not from Start.
        Invoke("newait", 1.7f);
    }

    public void newait()
    {
        this.car1.SetActive(true);

        this.power_panel.SetActive(true);
    }

}
