/*
 * Sends Dead to Player when any "Player"-tagged object enters this trigger.
 */
using UnityEngine;

public class FallScript : MonoBehaviour 
{
	public GameObject Player;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Player.SendMessage("Dead");
		}
	}
	
	void Main() {}
}
