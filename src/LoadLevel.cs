/*
 * Touch button that requests the scene named LevelName, then hides six menu objects O1 to O6 and
 * shows LoadImage.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
    public string LevelName;
    /// <summary>
    /// Static and shared by every LoadLevel instance; Start sets it true and nothing in this class
    /// clears it.
    /// </summary>
    static public bool ShowGUI;
    public GameObject O1;
    public GameObject O2;
    public GameObject O3;
    public GameObject O4;
    public GameObject O5;
    public GameObject O6;
    public GameObject LoadImage;
	
    void Start()
    {
        ShowGUI = true;
    }
	
    void Update()
    {
        // Reapplied every frame, so a false ShowGUI hides the button and skips the touch loop.
        if (ShowGUI == true)
            guiTexture.enabled = true;
        else
            guiTexture.enabled = false;
        if ((ShowGUI == true) && (Input.touchCount > 0))
        {
            // Several new touches on the button in one frame run action, and so the load request,
            // more than once.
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
        // The load is only requested here; the lines after it still run in this call, swapping the
        // menu objects for LoadImage.
        Application.LoadLevel(LevelName);
        O1.active = false;
        O2.active = false;
        O3.active = false;
        O4.active = false;
        O5.active = false;
        O6.active = false;
        LoadImage.active = true;
    }
	
    void Main() {}
}
