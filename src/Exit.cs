/*
 * Makes its GUITexture a touch button that quits the application when pressed.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every Exit instance; Start sets it true and nothing in this class
    /// clears it.
    /// </summary>
    static public bool ShowGUI;
	
    void Start()
    {
        ShowGUI = true;
    }
	
    void Update()
    {
        // Reapplied every frame, so ShowGUI false hides the button and skips the touch check.
        if (ShowGUI == true)
            guiTexture.enabled = true;
        else
            guiTexture.enabled = false;
        if ((ShowGUI == true) && (Input.touchCount > 0))
        {
            // Each new touch over the texture calls action, even when several arrive in one frame.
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
        Application.Quit();
    }
	
    void Main() {}
}
