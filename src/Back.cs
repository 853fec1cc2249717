/*
 * Makes its GUITexture a touch button that hides startGameOff and shows mainMenuOn when pressed.
 */
using UnityEngine;

public class Back : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every Back instance; each Start sets it true and nothing in
    /// this class clears it.
    /// </summary>
    static public bool ShowGUI;
    public GameObject startGameOff;
    public GameObject mainMenuOn;
	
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
            // Each touch that began this frame over the texture calls action, so two fingers
            // landing together call it twice.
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
        startGameOff.active = false;
        mainMenuOn.active = true;
    }
	
    void Main() {}
}
