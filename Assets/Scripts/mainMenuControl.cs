/*
 * Button handlers for a menu: two load the scene named in a public field, and one opens
 * DataCenter.fanPageURL.
 */
using UnityEngine;

public class mainMenuControl : MonoBehaviour
{
    public string Startsurvival;
    public string Startmissions;

    internal void CallGameWidget()
    {

    }

    public void StartSurvival()
    {
        // The name must match a scene added to the build settings.
        Application.LoadLevel(Startsurvival);
    }

    public void StartMissions()
    {
        Application.LoadLevel(Startmissions);
    }

    public void FaceBook()
    {
        Application.OpenURL(DataCenter.fanPageURL);
    }
}
