/*
 * Makes its GUITexture a touch button that hides Forest and shows levels when pressed.
 */
using UnityEngine;

public class ForestBack : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every ForestBack instance; Start sets it true and nothing here clears
    /// it.
    /// </summary>
    static public bool ShowGUI;
    public GameObject Forest;
    public GameObject levels;
	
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
        Forest.active = false;
        levels.active = true;
    }
	
    void Main() {}
}
