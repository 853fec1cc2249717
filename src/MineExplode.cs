/*
 * Explodes the mine once when a Player- or Bullet-tagged collider enters its trigger, swapping the
 * mine for its explosion object and removing this object ten seconds later; only the player path
 * reports MineDamage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MineExplode : MonoBehaviour {
	public GameObject mine;
	public GameObject mineExplode;
	public GameObject ParticleAdd;
	public GameObject PlayerReciver;
	/// <summary>
	/// Both coroutines share this flag and set it before the wait, so any later trigger finds it
	/// true and does nothing.
	/// </summary>
	public bool ad = false;
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			StartCoroutine(Explode());
			}
		if (other.gameObject.tag == "Bullet") {
			StartCoroutine(Explode2());
			}
	}
		
	public virtual IEnumerator Explode() {
			if (ad == false) {
			ad = true;
			mine.active = false;
			mineExplode.active = true;	
			yield return new WaitForSeconds(0.5f);
			ParticleAdd.active = false;
			Destroy(this.gameObject, 10);
			PlayerReciver.SendMessage("MineDamage");
			
			}
		}
		
		public virtual IEnumerator Explode2() {
			if (ad == false) {
			ad = true;
			mine.active = false;
			mineExplode.active = true;	
			yield return new WaitForSeconds(0.5f);
			ParticleAdd.active = false;
			Destroy(this.gameObject, 10);
			}
		}
}
