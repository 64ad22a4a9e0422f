using UnityEngine;

public class endpoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Reacts to any collider, not only one tagged Player.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		Flip_Camera.switch_cam=false;
		Time.timeScale=1f;
	}
}
