/*
 * Shows a touch button while the static ShowGUI flag is set and, for each touch that begins on it,
 * asks the Weapon object to launch a projectile.
 */
using UnityEngine;

[System.Serializable]
public class PlayerFire : MonoBehaviour {
	public AudioClip Fire;
	public GameObject Weapon;
	
	/// <summary>
	/// Static, so every instance shares it, and any instance's Start sets it true.
	/// </summary>
	[System.NonSerialized]
	static public bool ShowGUI = false;
	
	
	public virtual void Start() {
	  ShowGUI = true;
	}
	
	public virtual void Update(){
		
		if(ShowGUI == true) {
			guiTexture.enabled = true;
		} else {
			guiTexture.enabled = false;
		}
		
		if(ShowGUI == true) {
			if(Input.touchCount > 0)
			{
				for(var i = 0; i < Input.touchCount; i ++)
				{
					var touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Began)
					{
						if(guiTexture.HitTest(touch.position))
						{
							action();
						}
					}
				}
			}
		}
	}
	
	public virtual void action(){
		Weapon.SendMessage("LaunchProjectile");
	}
}
