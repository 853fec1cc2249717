using UnityEngine;

public class EnemyAttack : MonoBehaviour 
{
	public GameObject Enemy;
	public GameObject EnemyDead;
	public int EnemyHealth;
	public int EnemyDamage;
	public GameObject DamageReciver;
	public GameObject MoveMotor;
	
	/// <summary>
	/// Player contact damages the player and removes this enemy; a Bullet contact only reduces
	/// EnemyHealth.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			((EnemyMove)MoveMotor.GetComponent(typeof(EnemyMove))).enabled = false;
			DamageReciver.SendMessage("Damage");
			AutoDestr();
		}
		
		if(other.gameObject.tag == "Bullet")
		{
			// Health goes down by EnemyDamage per bullet; e.g. 3 health with 1 damage dies on the
			// third hit.
			EnemyHealth = EnemyHealth - EnemyDamage;
		}
	}
	
	void Update()
	{
		// The enemy dies once its health runs out, also when damage skips past zero, e.g. 3 minus 2
		// twice gives -1.
		if(EnemyHealth <= 0)
		{
			PlayerAttack();
		}
	}
	
	void AutoDestr()
	{
		// Hides the live enemy and shows the dead version in its place.
		Enemy.active = false;
		EnemyDead.active = true;
	}
	
	void PlayerAttack()
	{
		((EnemyMove)MoveMotor.GetComponent(typeof(EnemyMove))).enabled = false;
		AutoDestr();
	}
	
	void Main() {}
}
