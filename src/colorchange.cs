/*
 * Lets a UI call choose a car paint. changeCarColor turns a color name into a code saved under the
 * PlayerPrefs key "Colors", then reads that code and the saved "CarSelection_No" back to tint one
 * of five car bodies. The tint comes from the Image color of the matching button field, so the
 * swatch shown on each button is the color applied. The choice is written to PlayerPrefs before
 * any painting, so other scripts that read "Colors" see the new value even when no body here is
 * repainted.
 */
using UnityEngine;
using UnityEngine.UI;
public class colorchange : MonoBehaviour {
	/// <summary>
	/// Bodies for selections 1 to 5; each needs a MeshRenderer, whose material color gets
	/// overwritten.
	/// </summary>
	public GameObject car1_body;
	public GameObject car2_body;
	public GameObject car3_body;
	public GameObject car4_body;
	public GameObject car5_body;

	/// <summary>
	/// Only each button's Image color is read, as the paint applied to the selected body.
	/// </summary>
	public Button black;
	public Button blue;
	public Button green;
	public Button white;
	public Button yellow;


	public int  color_value;

	void Start () {
	

	}
	void Update () {
	
	}

	/// <summary>
	/// Matching is exact and case-sensitive: "BLUE" and "YELLOW" are uppercase while the rest are
	/// lowercase, so "blue" falls through to the else branch.
	/// </summary>
	public void changeCarColor(string name)
	{
			if (name=="black") {
						PlayerPrefs.SetInt ("Colors", 1);
				} else if (name == "BLUE") {
						PlayerPrefs.SetInt ("Colors", 2);
				} else if (name == "YELLOW") {
						PlayerPrefs.SetInt ("Colors", 3);
				} else if (name == "white") {
						PlayerPrefs.SetInt ("Colors", 4);
				} else if (name == "red") {
						PlayerPrefs.SetInt ("Colors", 5);
				} else if (name == "green") {
						PlayerPrefs.SetInt ("Colors", 6);
				} else {
						// Any other name, including null or empty, stores 3, the same code as
						// "YELLOW".
						PlayerPrefs.SetInt ("Colors", 3);
				}


				// Reads the saved selection; a value outside 1 to 5, such as 0 for a missing key
				// or the 6 that mainmenu accepts, saves the color but repaints no body.
				if (PlayerPrefs.GetInt ("CarSelection_No") == 1) {
			// The code just stored is read back, so it is 1 to 6 here; for example, "green" stores
			// 6 and copies green's Image color onto car1_body.
			switch (PlayerPrefs.GetInt ("Colors")) {
			case 1:
				car1_body.GetComponent<MeshRenderer> ().material.color = black.GetComponent<Image> ().color;
				break;
			case 2:
				car1_body.GetComponent<MeshRenderer> ().material.color = blue.GetComponent<Image> ().color;
				break;
			case 3:
				car1_body.GetComponent<MeshRenderer> ().material.color = yellow.GetComponent<Image> ().color;
				break;
			case 4:
				car1_body.GetComponent<MeshRenderer> ().material.color =white.GetComponent<Image> ().color;
				break;
			case 5:
				break;
			case 6:
				
				car1_body.GetComponent<MeshRenderer> ().material.color = green.GetComponent<Image> ().color;
				break;
			default:
				
				break;
			}


				} else if (PlayerPrefs.GetInt ("CarSelection_No") == 2) {


			// Same mapping, applied to car2_body.
			switch (PlayerPrefs.GetInt ("Colors")) {
			case 1:
				car2_body.GetComponent<MeshRenderer> ().material.color = black.GetComponent<Image> ().color;
				break;
			case 2:
				car2_body.GetComponent<MeshRenderer> ().material.color = blue.GetComponent<Image> ().color;
				break;
			case 3:
				car2_body.GetComponent<MeshRenderer> ().material.color = yellow.GetComponent<Image> ().color;
				break;
			case 4:
				car2_body.GetComponent<MeshRenderer> ().material.color =white.GetComponent<Image> ().color;
				break;
			case 5:
				break;
			case 6:
				car2_body.GetComponent<MeshRenderer> ().material.color = green.GetComponent<Image> ().color;
				break;
			default:

				break;
			}

		
		} else if (PlayerPrefs.GetInt ("CarSelection_No") == 3) {
			
		
			// Same mapping, applied to car3_body.
			switch (PlayerPrefs.GetInt ("Colors")) {
			case 1:
				car3_body.GetComponent<MeshRenderer> ().material.color = black.GetComponent<Image> ().color;
				break;
			case 2:
				car3_body.GetComponent<MeshRenderer> ().material.color = blue.GetComponent<Image> ().color;
				break;
			case 3:
				car3_body.GetComponent<MeshRenderer> ().material.color = yellow.GetComponent<Image> ().color;
				break;
			case 4:
				car3_body.GetComponent<MeshRenderer> ().material.color =white.GetComponent<Image> ().color;
				break;
			case 5:
				break;
			case 6:
				car3_body.GetComponent<MeshRenderer> ().material.color = green.GetComponent<Image> ().color;
				break;
			default:
				
				break;
			}

		} else if (PlayerPrefs.GetInt ("CarSelection_No") == 4) {
			
		
			// Same mapping, applied to car4_body.
			switch (PlayerPrefs.GetInt ("Colors")) {
			case 1:
				car4_body.GetComponent<MeshRenderer> ().material.color = black.GetComponent<Image> ().color;
				break;
			case 2:
				car4_body.GetComponent<MeshRenderer> ().material.color = blue.GetComponent<Image> ().color;
				break;
			case 3:
				car4_body.GetComponent<MeshRenderer> ().material.color = yellow.GetComponent<Image> ().color;
				break;
			case 4:
				car4_body.GetComponent<MeshRenderer> ().material.color =white.GetComponent<Image> ().color;
				break;
			case 5:
				break;
			case 6:
				car4_body.GetComponent<MeshRenderer> ().material.color = green.GetComponent<Image> ().color;
				break;
			default:
				
				break;
			}

		} else if (PlayerPrefs.GetInt ("CarSelection_No") == 5) {
			
		
			// Same mapping, applied to car5_body.
			switch (PlayerPrefs.GetInt ("Colors")) {
			case 1:
				car5_body.GetComponent<MeshRenderer> ().material.color = black.GetComponent<Image> ().color;
				break;
			case 2:
				car5_body.GetComponent<MeshRenderer> ().material.color = blue.GetComponent<Image> ().color;
				break;
			case 3:
				car5_body.GetComponent<MeshRenderer> ().material.color = yellow.GetComponent<Image> ().color;
				break;
			case 4:
				car5_body.GetComponent<MeshRenderer> ().material.color =white.GetComponent<Image> ().color;
				break;
			case 5:
				break;
			case 6:
				car5_body.GetComponent<MeshRenderer> ().material.color = green.GetComponent<Image> ().color;
				break;
			default:
				
				break;
			}

		}

	}

}
