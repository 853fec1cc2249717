/*
 * Holds the player's health in ai, lowered by mine, bullet, trap and trigger hits, shown as a
 * label and mirrored to a light object as Red or Green; at zero it swaps the robot for its dead
 * version, disables movement and reloads the level after four seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class PlayerHealth : MonoBehaviour {
	public GUIStyle style;
	public int ai;
	public int DamageRecive;
	
	public GameObject PlayerControler;
	public GameObject Robot;
	public GameObject RobotDead;
	public GameObject LightMessage;
	
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		
		// Checked before clamping, so a value such as -10 is set to 0 this frame and death starts
		// on the next frame.
		if (ai == 0) {
			StartCoroutine(Dead());
			}
		
		if (ai <= 0) {
		    ai = 0;
		}
		
		if (ai <= 50) {
			LightMessage.SendMessage("Red");
		}
		
		if (ai >= 50) {
			LightMessage.SendMessage("Green");
		}
		
	}
	
	public virtual void Damage() {
		ai -= DamageRecive;
	}
	
	public virtual IEnumerator Dead(){
		Robot.active = false;
		RobotDead.active = true;
		PlayerControler.GetComponent<CharacterController>().enabled = false;
		yield return new WaitForSeconds(4);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public virtual void OnGUI(){
		
		GUI.Label (new Rect(10, 10, 100, 100), "Health : " + ai, style);
    }
	
	public virtual void FullHealth() {
		ai = 100;
	}
	
	public virtual void MineDamage() {
		ai -= 50;
	}
	public virtual void DamageTrap() {
		ai = 0;
	}
	public virtual void BulletDamage() {
		ai -= 10;
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "BulletEnemy") 
			{
			ai -= 10;
			}
	}
}
