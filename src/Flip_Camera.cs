using UnityEngine;

/// <summary>
/// Holds the camera switch that endpoint clears.
/// </summary>
public class Flip_Camera : MonoBehaviour {

	public static bool switch_cam;
}
