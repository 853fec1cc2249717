/*
 * Makes its GUITexture a touch button that hides Outside and shows Levels when pressed.
 */
using UnityEngine;

public class BackOutside : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every BackOutside instance; Start sets it true.
    /// </summary>
    static public bool ShowGUI;
    public GameObject Levels;
    public GameObject Outside;
	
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
            // Only touches in their Began phase over the texture count, so holding a finger down
            // triggers action once.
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
        Outside.active = false;
        Levels.active = true;
    }
	
    void Main() {}
}
