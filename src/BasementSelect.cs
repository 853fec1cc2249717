/*
 * Makes its GUITexture a touch button that hides Levels and shows Basement, the reverse of
 * Backbasement.
 */
using UnityEngine;

public class BasementSelect : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every BasementSelect instance; Start sets it true.
    /// </summary>
    static public bool ShowGUI;
    public GameObject Levels;
    public GameObject Basement;
	
    void Start()
    {
        ShowGUI = true;
    }
	
    void Update()
    {
        // Reapplied every frame, so a false ShowGUI both hides the texture and blocks the touch
        // loop.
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
        Levels.active = false;
        Basement.active = true;
    }
	
    void Main() {}
}
