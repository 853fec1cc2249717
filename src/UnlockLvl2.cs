/*
 * When a "Player"-tagged object enters, stores 1 under the SavedLevel key, which Listsave reads to
 * show that level, then loads the scene named LoadLevel.
 */
using UnityEngine;

public class UnlockLvl2 : MonoBehaviour 
{
	public string SavedLevel = "SavedLevel2";
	public string LoadLevel = "";
	
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt(SavedLevel,1);
			Application.LoadLevel(LoadLevel);
		}
	}
	
	void Main() {}
}
