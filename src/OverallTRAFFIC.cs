/*
 * Enables chlnywaligari once, on the first frame the static taffic_cube_in.chladogari is true;
 * stop keeps later frames from enabling it again.
 */
using UnityEngine;

public class OverallTRAFFIC : MonoBehaviour {

    public GameObject chlnywaligari;
    public bool stop;
	void Start ()
    {
        stop = false;
    }

    void Update ()
    {
        if (taffic_cube_in.chladogari)
        {
            if (!stop)
            {
                chlnywaligari.SetActive(true);
                stop = true;
            }
        }

    }
}
