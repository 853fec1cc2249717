/*
 * Makes its GUITexture a touch button that shows Outside and hides Level, the reverse of
 * BackOutside.
 */
using UnityEngine;

public class OutsideSelect : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every OutsideSelect instance; Start sets it true.
    /// </summary>
    static public bool ShowGUI;
    public GameObject Level;
    public GameObject Outside;
	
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
        Outside.active = true;
        Level.active = false;
    }
	
    void Main() {}
}
