/*
 * Staggers the menu reveal: both objects start hidden, the animation appears after 4.5 s, and the
 * level modes 1.3 s later, 5.8 s in.
 */
using UnityEngine;

public class main_wait_script : MonoBehaviour {
	public GameObject main_animation;
	public GameObject level_modes;

	 

	void Start () {
		main_animation.SetActive (false);
		level_modes.SetActive (false);
		Invoke ("wait", 4.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void wait()
	{
				main_animation.SetActive (true);

				Invoke ("wait1", 1.3f);
		}
	public void wait1()
	{

				level_modes.SetActive (true);
		} 

}
