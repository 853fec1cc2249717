using UnityEngine;

[System.Serializable]
public class LightOnOffPlayer : MonoBehaviour {
	
	// 1: Change this variable to change the blinking frequency
	public float time = 0.02f;
	// 2: This shouldn't be edited
	private float timer;
	public GameObject LightRed;
	public bool RedLight = false;
	public GameObject LightGreen;
	public bool GreenLight;
	public bool Switch = false;
	
	// 3: This method is called whenever this component is enabled
	
	public virtual void OnEnable() {
		if (light == null) {
			Destroy (this);
			} else {
				timer = time;
				light.enabled = false;
			}	
		}
	
	// 4: This method is called when this component is disabled
	
	public virtual void OnDisable() {
		if (light == null) {
			Destroy (this);
			} else {
				timer = time;
				light.enabled = false;
			}	
	}
	
	// 5: The delay between light blinks is calculated in this method
	
	public virtual void LateUpdate() {
		
		timer -= Time.deltaTime;
		
		if (timer <= 0) {
			timer = time;
			// The light toggles each time the timer runs out, so one on-off cycle takes twice
			// `time`.
			light.enabled = !light.enabled;
			}
		}
		
		public virtual void Update() {
		
		if(GreenLight == true) {
			if(light.enabled == false) {
				LightGreen.active = false;
			}
			if(light.enabled == true) {
				light.color = Color.green;
				LightGreen.active = true;
			}
		}
		
		if(RedLight == true) {
			if(light.enabled == false) {
				LightRed.active = false;
			}
			if(light.enabled == true) {
				light.color = Color.red;
				LightRed.active = true;
			}
		}
		// Whichever flag is set switches the other lamp object off, so at most one lamp stays
		// active.
		if(GreenLight == true) {
			RedLight = false;
			LightRed.active = false;
		}
		if(RedLight == true) {
			GreenLight = false;
			LightGreen.active = false;
		}
		
			// These run every frame, so the flags are reset here. Only Switch decides which colour
			// is used on the next frame.
			RedLight = false;
			GreenLight = true;
		
		if (Switch == true) {
			GreenLight = false;
			RedLight = true;
		}
	
		}
	
	/// <summary>
	/// The names match the "Red" and "Green" messages that PlayerHealth sends. They only set
	/// Switch, and Update acts on it.
	/// </summary>
	public virtual void Red() {
		Switch = true;
	}
	public virtual void Green() {
		Switch = false;
	}
}
