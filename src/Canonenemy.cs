/*
 * Fires copies of theBullet like CanonPlayer, with Main scheduling shots on a fixed timer.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
public class Canonenemy : MonoBehaviour 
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
			clone.velocity = transform.TransformDirection (new Vector3 (0, 0, Speed));
			audio.PlayOneShot(FireWep);
			Destroy(clone.gameObject, 10);
			StartCoroutine(Wait());
		}
	}
	
	System.Collections.IEnumerator Wait ()
	{
		Fire = false;
        yield return new WaitForSeconds(0.5f);
		Fire = true;
    }
	
	void Main() 
	{
		// First shot 2 seconds after this call, then every 4 seconds; the 0.5 second cooldown is
		// over before each repeat, so none is skipped.
		InvokeRepeating ("LaunchProjectile", 2, 4);
	}
}
