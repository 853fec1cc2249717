/*
 * Removes itself two seconds after spawning, or at once on hitting an object tagged "Enemy"; any
 * first collision sets Fired.
 */
using UnityEngine;

public class Bullet : MonoBehaviour 
{
	public GameObject particles_sparks;
	public bool Fired;
	
	void Start () 
	{
		Destroy(gameObject, 2);
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if(Fired != true)
		{
			Fired = true;
		}
		
		if(collision.gameObject.tag == "Enemy")
		{
			Destroy(gameObject);
		}
	}
	
	void Destroy1()
	{
		Destroy(gameObject, 0.5f);
	}
	
	void Main() {}
}
