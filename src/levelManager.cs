/*
 * Switches among four mode panels. Each Mode_n call activates its own panel and deactivates the
 * other three, so only one of them is visible afterwards. cross hides all four and also
 * modes_panel, while cross_1 hides the four and leaves modes_panel as it is. No state is kept, so
 * the calls may come in any order.
 */
using UnityEngine;

public class levelManager : MonoBehaviour 
{
	public GameObject mode_1_panel;
	public GameObject mode_2_panel;
	public GameObject mode_3_panel;
	public GameObject mode_4_panel;
	public GameObject modes_panel;


	void Start () 
	{
	
	}
	void Update ()
	{
	
	}
	public void Mode_1()
	{
		mode_1_panel.SetActive (true);
		mode_2_panel.SetActive (false);
		mode_3_panel.SetActive (false);
		mode_4_panel.SetActive (false);
		
	}
	
	public void Mode_2()
	{
		mode_1_panel.SetActive (false);
		mode_2_panel.SetActive (true);
		mode_3_panel.SetActive (false);
		mode_4_panel.SetActive (false);
		
	}
	
	public void Mode_3()
	{
		mode_1_panel.SetActive (false);
		mode_2_panel.SetActive (false);
		mode_3_panel.SetActive (true);
		mode_4_panel.SetActive (false);
		
	}
	public void Mode_4()
	{
		mode_1_panel.SetActive (false);
		mode_2_panel.SetActive (false);
		mode_3_panel.SetActive(false);
		mode_4_panel.SetActive(true);
		
	}

	public void cross()
	{
		mode_1_panel.SetActive (false);
		mode_2_panel.SetActive (false);
		mode_3_panel.SetActive (false);
		mode_4_panel.SetActive (false);
		modes_panel.SetActive (false);
	
}
	public void cross_1()
	{
		mode_1_panel.SetActive (false);
		mode_2_panel.SetActive (false);
		mode_3_panel.SetActive (false);
		mode_4_panel.SetActive (false);

	}




}
