/*
 * Makes its GUITexture a touch button that hides MainMenu and shows Levels when pressed.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every StartGame instance; Start sets it true and nothing here clears
    /// it.
    /// </summary>
    static public bool ShowGUI;
    public GameObject MainMenu;
    public GameObject Levels;
	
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
            // Only touches in their Began phase over the texture call action, so a held finger
            // counts once.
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
        MainMenu.active = false;
        Levels.active = true;
    }
	
    void Main() {}
}
