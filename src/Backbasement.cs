/*
 * Makes its GUITexture a touch button that hides Basement and shows Levels when pressed.
 */
using UnityEngine;

public class Backbasement : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every Backbasement instance; Start sets it true and nothing here clears
    /// it.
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
        if (ShowGUI == true)
            guiTexture.enabled = true;
        else
            guiTexture.enabled = false;
        if ((ShowGUI == true) && (Input.touchCount > 0))
        {
            // Several new touches on the button in one frame each call action.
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
        Basement.active = false;
        Levels.active = true;
    }
	
    void Main() {}
}
