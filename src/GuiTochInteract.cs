/*
 * Touch button that sends Damage to Player each time a new touch lands on its GUITexture.
 */
using UnityEngine;

public class GuiTochInteract : MonoBehaviour 
{
	/// <summary>
	/// Static and shared by all instances; setting it false hides the texture and stops touches
	/// from reaching action.
	/// </summary>
	static public bool ShowGUI;
	public GameObject Player;
	
	void Start() 
	{
		ShowGUI = true;
	}
	
	void Update() 
	{
		if (ShowGUI == true) 
		{			
			guiTexture.enabled = true;
		}
		
		else 
		{
			guiTexture.enabled = false;
		}
		if ((ShowGUI == true) && (Input.touchCount > 0)) 
		{
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				if (guiTexture.HitTest(touch.position)) 
				action();				
			}
		}
	}
	
	public void action()
	{
		Player.SendMessage("Damage");
	}
	
	void Main() {}
}
