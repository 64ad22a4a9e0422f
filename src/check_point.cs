using UnityEngine;

/// <summary>
/// Checkpoint trigger on the track: the last one the player's car entered is where a rewarded
/// continue puts it back.
/// </summary>
public class check_point : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			GUIManager.last_check_point = transform;
		}
	}
}
