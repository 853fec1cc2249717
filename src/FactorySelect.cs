/*
 * Makes its GUITexture a touch button that shows Factory and hides Levels, the reverse of
 * BackFactory.
 */
using UnityEngine;

public class FactorySelect : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every FactorySelect instance; Start sets it true.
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
        // Reapplied every frame, so a false ShowGUI hides the texture and blocks the touch loop.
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
        Factory.active = true;
        Levels.active = false;
    }
	
    void Main() {}
}
