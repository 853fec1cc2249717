/*
 * Makes its GUITexture a touch button that hides Factory and shows Levels when pressed.
 */
using UnityEngine;

public class BackFactory : MonoBehaviour
{
    /// <summary>
    /// Static, so every BackFactory instance shares this flag; Start sets it true.
    /// </summary>
    static public bool ShowGUI;
    public GameObject Factory;
    public GameObject Levels;
	
    void Start()
    {
        ShowGUI = true;
    }
	
    void Update()
    {
        // Reapplied every frame, so setting ShowGUI false hides the button and also stops the
        // touch check below.
        if (ShowGUI == true)
            guiTexture.enabled = true;
        else
            guiTexture.enabled = false;
        if ((ShowGUI == true) && (Input.touchCount > 0))
        {
            for (int i = 0;i < Input.touchCount;i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began)
                    if (guiTexture.HitTest(touch.position))
                        action();
            }
        }
    }
	
    public virtual void action()
    {
        Factory.active = false;
        Levels.active = true;
    }
	
    void Main() {}
}
