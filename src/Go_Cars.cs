/*
 * Runs the pre-race intro. At start it hides the gameplay UI and camera and shows the display car
 * matching the saved CarSelection_No. After 4.5 seconds it hides that car and starts a
 * three-two-one-GO countdown on a chain of one-second Invokes: waitbhai, onemore, lala_1, lala_2,
 * lala_3, lala_4. The red lights switch to green at GO. The static rotatebhai is true from onemore
 * until lala_4. Meanwhile Update repaints all five display bodies every frame from the saved
 * colour code.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Go_Cars : MonoBehaviour {

    public GameObject GUIScript, katchi_car1, katchi_car2, katchi_car3, katchi_car4, katchi_car5, rim_script, lanralin_panel, RCC_CAM, lanralin_panel_1, rcc_canvas, three, two, one, GO;
    public GameObject green1, green2, green3, red1, red2, red3;
    public GameObject tick_sound;
    /// <summary>
    /// Static so other scripts can read it; it is true only between onemore and lala_4.
    /// </summary>
    public static bool rotatebhai;
    public GameObject body_1_katchi, body_2_katchi, body_3_katchi, body_4_katchi, body_5_katchi;
    public UnityEngine.UI.Button black, blue, green, white, yellow;

    void Start()
    {
        rotatebhai = false;
        tick_sound.SetActive(false);
        green1.SetActive(false);
        green2.SetActive(false);
        green3.SetActive(false);
        red1.SetActive(true);
        red2.SetActive(true);
        red3.SetActive(true);
        // Everything below stays hidden until onemore or later steps turn it on, so the race UI
        // and camera appear only after the intro car.
        lanralin_panel_1.SetActive(true);
        rcc_canvas.SetActive(false);
        RCC_CAM.SetActive(false);
        lanralin_panel.SetActive(false);
        rim_script.SetActive(false);
        GUIScript.SetActive(false);
        GUIScript.SetActive(false);

       
        // Codes 1 to 5 each enable one display car. Any other value, including 0 when the key is
        // missing, shows none, but the countdown timeline still runs.
        switch(PlayerPrefs.GetInt("CarSelection_No"))
        {
            case 1:
                katchi_car1.SetActive(true);
                break;
            case 2:
                katchi_car2.SetActive(true);
                break;
            case 3:
                katchi_car3.SetActive(true);
                break;
            case 4:
                katchi_car4.SetActive(true);
                break;
            case 5:
                katchi_car5.SetActive(true);
                print("naekrrha bhai");
                break;
        }
        // Timeline from scene start: waitbhai at 4.5 s, onemore on the following frame, lala_1 at
        // 5.5 s, lala_2 at 6.5 s, lala_3 (GO) at 7.5 s and lala_4 at 8.5 s.
        Invoke("waitbhai", 4.5f);
    }

    /// <summary>
    /// The repaint runs every frame, so the bodies always match the stored code. Codes 1 to 4 and 6
    /// map to black, blue, yellow, white and green; 5 and any other value leave the colours alone.
    /// </summary>
    void Update()
    {
        switch (PlayerPrefs.GetInt("Colors"))
        {
            case 1:
                body_1_katchi.GetComponent<MeshRenderer>().material.color = black.GetComponent<Image>().color;
                body_2_katchi.GetComponent<MeshRenderer>().material.color = black.GetComponent<Image>().color;
                body_3_katchi.GetComponent<MeshRenderer>().material.color = black.GetComponent<Image>().color;
                body_4_katchi.GetComponent<MeshRenderer>().material.color = black.GetComponent<Image>().color;
                body_5_katchi.GetComponent<MeshRenderer>().material.color = black.GetComponent<Image>().color;
                print("Black");
                break;
            case 2:
                body_1_katchi.GetComponent<MeshRenderer>().material.color = blue.GetComponent<Image>().color;
                body_2_katchi.GetComponent<MeshRenderer>().material.color = blue.GetComponent<Image>().color;
                body_3_katchi.GetComponent<MeshRenderer>().material.color = blue.GetComponent<Image>().color;
                body_4_katchi.GetComponent<MeshRenderer>().material.color = blue.GetComponent<Image>().color;
                body_5_katchi.GetComponent<MeshRenderer>().material.color = blue.GetComponent<Image>().color;

                break;
            case 3:
                body_1_katchi.GetComponent<MeshRenderer>().material.color = yellow.GetComponent<Image>().color;
                body_2_katchi.GetComponent<MeshRenderer>().material.color = yellow.GetComponent<Image>().color;
                body_3_katchi.GetComponent<MeshRenderer>().material.color = yellow.GetComponent<Image>().color;
                body_4_katchi.GetComponent<MeshRenderer>().material.color = yellow.GetComponent<Image>().color;
                body_5_katchi.GetComponent<MeshRenderer>().material.color = yellow.GetComponent<Image>().color;
                break;
            case 4:
                body_1_katchi.GetComponent<MeshRenderer>().material.color = white.GetComponent<Image>().color;
                body_2_katchi.GetComponent<MeshRenderer>().material.color = white.GetComponent<Image>().color;
                body_3_katchi.GetComponent<MeshRenderer>().material.color = white.GetComponent<Image>().color;
                body_4_katchi.GetComponent<MeshRenderer>().material.color = white.GetComponent<Image>().color;
                body_5_katchi.GetComponent<MeshRenderer>().material.color = white.GetComponent<Image>().color;
                print(PlayerPrefs.GetInt("Colors"));
                break;
            case 6:
                body_1_katchi.GetComponent<MeshRenderer>().material.color = green.GetComponent<Image>().color;
                body_2_katchi.GetComponent<MeshRenderer>().material.color = green.GetComponent<Image>().color;
                body_3_katchi.GetComponent<MeshRenderer>().material.color = green.GetComponent<Image>().color;
                body_4_katchi.GetComponent<MeshRenderer>().material.color = green.GetComponent<Image>().color;
                body_5_katchi.GetComponent<MeshRenderer>().material.color = green.GetComponent<Image>().color;
                break;

        }
    }

    /// <summary>
    /// All five cars are hidden whichever one was shown. A zero-delay Invoke runs onemore on a
    /// later frame, not inside this call.
    /// </summary>
    public void waitbhai()
    {
        katchi_car1.SetActive(false);
        katchi_car2.SetActive(false);
        katchi_car3.SetActive(false);
        katchi_car4.SetActive(false);
        katchi_car5.SetActive(false);
        Invoke("onemore", 0);
    }
    /// <summary>
    /// Turns on the GUI, camera and "three", and sets rotatebhai for the rest of the countdown.
    /// </summary>
    public void onemore()
    {
        GUIScript.SetActive(true);
        rim_script.SetActive(true);
        RCC_CAM.SetActive(true);
        three.SetActive(true);
        tick_sound.SetActive(true);
        rotatebhai = true;
        Invoke("lala_1", 1);
    }
    public void paijan()
    {

    }
    public void lala_1()
    {
        three.SetActive(false);
        two.SetActive(true);
        Invoke("lala_2", 1);
    }
    /// <summary>
    /// The rcc_canvas appears with "one", one second before GO.
    /// </summary>
    public void lala_2()
    {
        three.SetActive(false);
        two.SetActive(false);
        one.SetActive(true);
        rcc_canvas.SetActive(true);
        Invoke("lala_3", 1);

    }
    /// <summary>
    /// At GO the three red objects are swapped for the green ones.
    /// </summary>
    public void lala_3()
    {
        three.SetActive(false);
        two.SetActive(false);
        one.SetActive(false);
        GO.SetActive(true);
        red1.SetActive(false);
        red2.SetActive(false);
        red3.SetActive(false);
        green1.SetActive(true);
        green2.SetActive(true);
        green3.SetActive(true);


        Invoke("lala_4", 1);
    }


    /// <summary>
    /// Ends the intro: rotatebhai is cleared and the camrotation component is disabled. RCC_CAM
    /// must carry that component, or this line throws.
    /// </summary>
    public void lala_4()
    {
        three.SetActive(false);
        two.SetActive(false);
        one.SetActive(false);
        GO.SetActive(false);
        rotatebhai = false;
        RCC_CAM.GetComponent<camrotation>().enabled = false;
        rcc_canvas.SetActive(true);

    }
}
