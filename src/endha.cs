/*
 * A Player-tagged collider entering clears container_switch_cam's shared flag and restores time
 * scale; this class's own same-named flag is only reset in Start.
 */
using UnityEngine;

public class endha : MonoBehaviour {
	
	public static bool container_switch_cam_1;
	
	void Start () {
		
		container_switch_cam_1 = false;
	}
	
	void Update () {
		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			container_switch_cam.container_switch_cam_1=false;
			Time.timeScale=1f;

			
		}
	}
}
