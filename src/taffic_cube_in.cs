using UnityEngine;

public class taffic_cube_in : MonoBehaviour {

	/// <summary>
	/// Static, so Start clears it on each scene load. Nothing in this class sets it false again.
	/// </summary>
	public static bool chladogari;
	void Start () {

		chladogari = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			chladogari=true;
		}
	}
}
