/*
 * Turns its object about its local Y axis at 10 degrees per second.
 */
using UnityEngine;

public class rotating : MonoBehaviour {
	
	void Start () {
	
		}
	void Update () {


			
		transform.Rotate(Vector3.up * Time.deltaTime*10 );
		
	}
}
