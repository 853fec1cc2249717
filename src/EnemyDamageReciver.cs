/*
 * When a "Player"-tagged object enters, sends PlayerAttack to DamagePoint, which EnemyAttack
 * answers by defeating the enemy.
 */
using UnityEngine;

public class EnemyDamageReciver : MonoBehaviour 
{
	public GameObject DamagePoint;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			DamagePoint.SendMessage("PlayerAttack");
		}
	}
	
	void Main() {}
}
