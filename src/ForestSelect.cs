/*
 * Makes its GUITexture a touch button that shows Forest and hides Levels, the reverse of
 * ForestBack.
 */
using UnityEngine;

public class ForestSelect : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every ForestSelect instance; Start sets it true.
    /// </summary>
    static public bool ShowGUI;
    public GameObject Levels;
    public GameObject Forest;
	
    void Start()
    {
        ShowGUI = true;
    }
	
    void Update()
    {
        // Reapplied every frame, so a false ShowGUI hides the texture and stops the touch check.
        if (ShowGUI == true)
            guiTexture.enabled = true;
        else
            guiTexture.enabled = false;
        if ((ShowGUI == true) && (Input.touchCount > 0))
        {
            for (int i = 0;i < Input.touchCount;i++)
            {
                Touch touch = Input.GetTouch(i);
                if ((touch.phase == TouchPhase.Began))
                    if (guiTexture.HitTest(touch.position))
                        action();
            }
        }
    }
	
    public virtual void action()
    {
        Forest.active = true;
        Levels.active = false;
    }
	
    void Main() {}
}
