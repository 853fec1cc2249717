/*
 * Pickup that sends FullHealth to Player when a "Player"-tagged object enters, then removes itself
 * so it works only once.
 */
using UnityEngine;

public class KeyScriptHealth : MonoBehaviour 
{
	public GameObject Player;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Player.SendMessage("FullHealth");
			Destroy(gameObject);
		}
	}
	
	void Main() {}
}
