/*
 * Makes its GUITexture a touch button that loads the scene named "Level1" when pressed.
 */
using UnityEngine;

public class Level1 : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every Level1 instance; Start sets it true and nothing in this class
    /// clears it.
    /// </summary>
    static public bool ShowGUI;
	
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
            // Several new touches on the button in one frame each request the load.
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
        Application.LoadLevel("Level1");
    }
	
    void Main() {}
}
