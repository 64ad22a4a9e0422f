/*
 * Paints the tyres of the car on show with the rim texture saved in PlayerPrefs. Every frame it
 * looks up the objects named tyre1 to tyre4 and reads Rim and CarSelection_No. It then assigns
 * carN_rims[Rim - 1] as the main texture of each tyre's material, where N is the car number.
 * Because the lookup repeats every frame, it follows whichever car model is currently active.
 * Values outside 1 to 5 for either key leave the tyres unchanged.
 */
using UnityEngine;

public class change_tyres : MonoBehaviour
{

    // Use this for initialization
    public Texture[] car1_rims, car2_rims, car3_rims, car4_rims, car5_rims;
    /// <summary>
    /// Slots 0 to 3 are overwritten by the name lookups in Start and Update, so the array must
    /// already hold at least four elements or the assignment throws. Each carN_rims array is
    /// indexed by Rim - 1 and needs five textures for Rim 5 to work.
    /// </summary>
    public GameObject[] Cartyres;
    /// <summary>
    /// Logs the saved rim and car numbers, then fills the tyre slots once; Update repeats both
    /// steps every frame.
    /// </summary>
    void Start()
    {
        print(PlayerPrefs.GetInt("Rim"));
        print(PlayerPrefs.GetInt("CarSelection_No"));

        // GameObject.Find returns only an active object with exactly this name, and null when none
        // exists.
        Cartyres[0] = GameObject.Find("tyre1");

        Cartyres[1] = GameObject.Find("tyre2");

        Cartyres[2] = GameObject.Find("tyre3");

        Cartyres[3] = GameObject.Find("tyre4");
    }

    // Update is called once per frame
    void Update()
    {
        // The lookup is repeated each frame because the active car, and with it the set of active
        // tyre objects, can change between frames.
        Cartyres[0] = GameObject.Find("tyre1");

        Cartyres[1] = GameObject.Find("tyre2");

        Cartyres[2] = GameObject.Find("tyre3");

        Cartyres[3] = GameObject.Find("tyre4");

        print(PlayerPrefs.GetInt("Rim"));
        print(PlayerPrefs.GetInt("CarSelection_No"));


        // While no car is shown, such as during the garage's staged reveal, Find returns null and
        // there are no tyres to paint yet.
        if (System.Array.IndexOf(Cartyres, null) >= 0) return;

        // Rim picks the texture index (Rim 1 uses element 0, Rim 5 uses element 4), and
        // CarSelection_No picks which car's array it comes from. For example, Rim 3 with car 2
        // puts car2_rims[2] on all four tyres.
        switch (PlayerPrefs.GetInt("Rim"))
        {
            case 1:

                // Each branch of this if chain repeats the same loop with a different car's array.
                if (PlayerPrefs.GetInt("CarSelection_No") == 1)
                {
                    print("Black_Tyre");
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        // Renderer.material gives this renderer its own material instance on first
                        // access, so changing mainTexture affects only this tyre and not other
                        // objects that share the original material.
                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car1_rims[0];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 2)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car2_rims[0];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 3)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car3_rims[0];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 4)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car4_rims[0];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 5)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car5_rims[0];

                    }

                }
              else
                {
                    // A car number outside 1 to 5 paints nothing and only writes a log line.
                    print("Black_Tyre_else");
                }

                break;

            // Rim 2 uses element 1 of the selected car's array. Cases 3 to 5 repeat the pattern
            // with elements 2 to 4.
            case 2:
                if (PlayerPrefs.GetInt("CarSelection_No") == 1)
                {

                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car1_rims[1];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 2)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car2_rims[1];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 3)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car3_rims[1];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 4)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car4_rims[1];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 5)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car5_rims[1];

                    }

                }
                else
                {

                }

                break;

            // Rim 3 uses element 2.
            case 3:
                if (PlayerPrefs.GetInt("CarSelection_No") == 1)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car1_rims[2];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 2)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car2_rims[2];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 3)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car3_rims[2];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 4)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car4_rims[2];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 5)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car5_rims[2];

                    }

                }
                else
                {

                }

                break;

            // Rim 4 uses element 3.
            case 4:

                if (PlayerPrefs.GetInt("CarSelection_No") == 1)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car1_rims[3];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 2)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car2_rims[3];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 3)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car3_rims[3];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 4)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car4_rims[3];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 5)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car5_rims[3];

                    }

                }
                else
                {

                }

                break;


            // Rim 5 reads element 4, so every carN_rims array needs at least five entries once
            // this rim is saved.
            case 5:

                if (PlayerPrefs.GetInt("CarSelection_No") == 1)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car1_rims[4];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 2)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car2_rims[4];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 3)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car3_rims[4];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 4)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car4_rims[4];

                    }

                }

                else if (PlayerPrefs.GetInt("CarSelection_No") == 5)
                {
                    foreach (GameObject car_tyre in Cartyres)
                    {

                        car_tyre.GetComponent<MeshRenderer>().material.mainTexture = car5_rims[4];

                    }

                }
                else
                {

                }

                break;




            // Rim 0, which GetInt returns for a key that was never set, and any other unlisted
            // value leave the tyres as they are.
            default:

                break;


        }
    }
}
