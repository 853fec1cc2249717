/*
 * Loads the scene named "Menu" in the frame the Escape key goes down.
 */
using UnityEngine;

public class BackButton : MonoBehaviour 
{
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
	    	 Application.LoadLevel("Menu");
		}
	}
	
	void Main() {}
}
