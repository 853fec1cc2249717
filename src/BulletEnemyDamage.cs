/*
 * On entering a trigger with a "Player"-tagged object, sends BulletDamage to DamageReciver and
 * removes itself; otherwise Wait removes it after two seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class BulletEnemyDamage : MonoBehaviour 
{
 
	public GameObject DamageReciver;
	
	void Start () 
	{
		StartCoroutine(Wait());
	}
 
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			DamageReciver.SendMessage("BulletDamage");
			Destroy(gameObject);
		}
	}
	
	System.Collections.IEnumerator Wait ()
	{
        yield return new WaitForSeconds(2);
		Destroy(gameObject);
    }
	
	void Main() {}
}
