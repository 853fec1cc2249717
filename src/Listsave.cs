/*
 * Shows or hides the level-select objects level2 to level20 by saved progress. Main copies each
 * PlayerPrefs key SavedLevel2 to SavedLevel20 into the matching levelReached field, and Update
 * applies those fields every frame. UnlockLvl2 writes 1 to such a key, and DeletSavegame erases
 * them all, which sets every field back to 0 on the next read. Level 1 has no field and is not
 * controlled here.
 */
using UnityEngine;

public class Listsave : MonoBehaviour 
{
	/// <summary>
	/// Update touches all nineteen of these every frame, so each needs a reference.
	/// </summary>
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;
	
	/// <summary>
	/// Holds each level's loaded flag, 1 for shown and 0 for hidden; being public, an Inspector
	/// value holds until Main overwrites it.
	/// </summary>
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	public int levelReached5;
	public int levelReached6;
	public int levelReached7;
	public int levelReached8;
	public int levelReached9;
	public int levelReached10;
	
	public int levelReached11;
	public int levelReached12;
	public int levelReached13;
	public int levelReached14;
	public int levelReached15;
	public int levelReached16;
	public int levelReached17;
	public int levelReached18;
	public int levelReached19;
	public int levelReached20;
	
	void Update ()
	{
		// Only 1 and 0 act: a value of 2, for example, matches neither branch and leaves level2 as
		// it was.
		if(levelReached2 == 1)
		{
			level2.active = true;
		}
		
		else if(levelReached2 == 0)
		{
			level2.active = false;
		}
		
		// Each level is checked on its own, so level3 can be shown while level2 stays hidden.
		if(levelReached3 == 1)
		{
			level3.active = true;
		}
		
		else if(levelReached3 == 0)
		{
			level3.active = false;
		}
		
		if(levelReached4 == 1)
		{
			level4.active = true;
		}
		
		else if(levelReached4 == 0)
		{
			level4.active = false;
		}
		
		if(levelReached5 == 1)
		{
			level5.active = true;
		}
		
		else if(levelReached5 == 0)
		{
			level5.active = false;
		}
		
		if(levelReached6 == 1)
		{
			level6.active = true;
		}
		
		else if(levelReached6 == 0)
		{
			level6.active = false;
		}
		
		if(levelReached7 == 1)
		{
			level7.active = true;
		}
		
		else if(levelReached7 == 0)
		{
			level7.active = false;
		}
		
		if(levelReached8 == 1)
		{
			level8.active = true;
		}
		
		else if(levelReached8 == 0)
		{
			level8.active = false;
		}
		
		if(levelReached9 == 1)
		{
			level9.active = true;
		}
		
		else if(levelReached9 == 0)
		{
			level9.active = false;
		}
		
		if(levelReached10 == 1)
		{
			level10.active = true;
		}
		
		else if(levelReached10 == 0)
		{
			level10.active = false;
		}
		
		if(levelReached11 == 1)
		{
			level11.active = true;
		}
		
		else if(levelReached11 == 0)
		{
			level11.active = false;
		}
		
		if(levelReached12 == 1)
		{
			level12.active = true;
		}
		
		else if(levelReached12 == 0)
		{
			level12.active = false;
		}
		
		if(levelReached13 == 1)
		{
			level13.active = true;
		}
		
		else if(levelReached13 == 0)
		{
			level13.active = false;
		}
		
		if(levelReached14 == 1)
		{
			level14.active = true;
		}
		
		else if(levelReached14 == 0)
		{
			level14.active = false;
		}
		
		if(levelReached15 == 1)
		{
			level15.active = true;
		}
		
		else if(levelReached15 == 0)
		{
			level15.active = false;
		}
		
		if(levelReached16 == 1)
		{
			level16.active = true;
		}
		
		else if(levelReached16 == 0)
		{
			level16.active = false;
		}
		
		if(levelReached17 == 1)
		{
			level17.active = true;
		}
		
		else if(levelReached17 == 0)
		{
			level17.active = false;
		}
		
		if(levelReached18 == 1)
		{
			level18.active = true;
		}
		
		else if(levelReached18 == 0)
		{
			level18.active = false;
		}
		
		if(levelReached19 == 1)
		{
			level19.active = true;
		}
		
		else if(levelReached19 == 0)
		{
			level19.active = false;
		}
		
		// The pattern ends at level20; another level needs its own object, field, branch here and
		// key read in Main.
		if(levelReached20 == 1)
		{
			level20.active = true;
		}
		
		else if(levelReached20 == 0)
		{
			level20.active = false;
		}
	}
	
	/// <summary>
	/// Reads the saved state once; keys written later, such as by UnlockLvl2, show only after Main
	/// runs again.
	/// </summary>
	void Main() 
	{
		// GetInt returns 0 for a key never saved, so on a fresh install levelReached2 is 0 and
		// level2 is hidden.
		levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
		levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
		levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
		levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
		levelReached6 = PlayerPrefs.GetInt("SavedLevel6");
		levelReached7 = PlayerPrefs.GetInt("SavedLevel7");
		levelReached8 = PlayerPrefs.GetInt("SavedLevel8");
		levelReached9 = PlayerPrefs.GetInt("SavedLevel9");
		levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
		
		levelReached11 = PlayerPrefs.GetInt("SavedLevel11");
		levelReached12 = PlayerPrefs.GetInt("SavedLevel12");
		levelReached13 = PlayerPrefs.GetInt("SavedLevel13");
		levelReached14 = PlayerPrefs.GetInt("SavedLevel14");
		levelReached15 = PlayerPrefs.GetInt("SavedLevel15");
		levelReached16 = PlayerPrefs.GetInt("SavedLevel16");
		levelReached17 = PlayerPrefs.GetInt("SavedLevel17");
		levelReached18 = PlayerPrefs.GetInt("SavedLevel18");
		levelReached19 = PlayerPrefs.GetInt("SavedLevel19");
		levelReached20 = PlayerPrefs.GetInt("SavedLevel20");	
	}
}
