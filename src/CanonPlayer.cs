/*
 * Each LaunchProjectile call fires a copy of theBullet forward with a sound, unless Wait's
 * half-second cooldown is still running.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
public class CanonPlayer : MonoBehaviour 
{
	public Rigidbody theBullet;
	public int Speed = 20;
	public bool Fire = true;
	public AudioClip FireWep;
	
	void LaunchProjectile()
	{
		if(Fire == true)
		{
			Rigidbody clone;
			clone = (Rigidbody)Instantiate (theBullet, transform.position, transform.rotation);
			// Speed is a local forward velocity turned into world space: Speed 20 moves the shot
			// 20 units per second along the cannon's facing.
			clone.velocity = transform.TransformDirection (new Vector3 (0, 0, Speed));
			audio.PlayOneShot(FireWep);
			Destroy(clone.gameObject, 10);
			StartCoroutine(Wait());
		}
	}
	
	/// <summary>
	/// Calls at 0 s and 0.3 s fire once; a call at 0.6 s fires again.
	/// </summary>
	System.Collections.IEnumerator Wait ()
	{
		Fire = false;
        yield return new WaitForSeconds(0.5f);
		Fire = true;
    }
	
	void Main() {}
}
