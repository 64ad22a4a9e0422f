/*
 * Start resets a shared static flag; a Player-tagged collider entering sets it and restores normal
 * time scale.
 */
using UnityEngine;

public class container_switch_cam : MonoBehaviour {

	public static bool container_switch_cam_1;

	void Start () {

		container_switch_cam_1 = false;
	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			container_switch_cam_1=true;
			Time.timeScale=1f;

		}
	}
}
