/*
 * Erases every PlayerPrefs key on start, so Listsave then reads 0 for each saved level.
 */
using UnityEngine;

public class DeletSavegame : MonoBehaviour
{
	public string Attention = "";
	
	void Start()
	{
		PlayerPrefs.DeleteAll();	
	}
	
	void Main() {}
}
