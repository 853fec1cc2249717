/*
 * Moves Enemy back and forth along the straight line between dest and org.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour 
{
	public Transform dest;
	public Transform org;
	public float speed = 1.5f;
	public GameObject Enemy;
	
	void Update() 
	{
		// f climbs from 0 to 1 and back; at speed 1.5 each leg takes about 0.67 seconds, with f 0
		// at dest.
		float f = Mathf.PingPong(Time.time * speed, 1.0f);
		Enemy.transform.position = Vector3.Lerp(dest.position, org.position, f);
    }
	
	void Main() {}
}
