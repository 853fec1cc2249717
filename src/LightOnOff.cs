using UnityEngine;

/// <summary>
/// Without a light component this script removes itself, so LateUpdate and Update never read a
/// missing light.
/// </summary>
[System.Serializable]
public class LightOnOff : MonoBehaviour {
	
	// 1: Change this variable to change the blinking frequency
	public float time = 0.02f;
	
	// 2: This shouldn't be edited
	private float timer;
	public GameObject Light1;
	// 3: This method is called whenever this component is enabled
	
	public virtual void  OnEnable ()
	{
		if (light == null)
		{
			Destroy(this);
		}
		else
		{
			timer = time;
			light.enabled = false;
		}
	}
	
	// 4: This method is called when this component is disabled
	
	public virtual void OnDisable ()
	{
		if (light == null)
		{
			Destroy(this);
		}
		else
		{
			timer = time;
			light.enabled = false;
		}
	}
	
	// 5: The delay between light blinks is calculated in this method
	
	public virtual void LateUpdate ()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			timer = time;
			// The light toggles each time the timer runs out, so one on-off cycle takes twice
			// `time`. At 0.02 s, that is 0.04 s.
			light.enabled = ! light.enabled;
		}
	}
	
	public virtual void Update ()
	{
		
		if(light.enabled == false)
			{
				// Light1 follows the light's on state every frame.
				Light1.active = false;
			}
		if(light.enabled == true)
			{
				Light1.active = true;
			}
	}
}
