/*
 * Freezes scaled game time on start; public methods set timeScale to paused (0) or normal speed
 * (1).
 */
using UnityEngine;

public class timeStoper : MonoBehaviour
{
    void Start()
    {
        Time.timeScale = 0;
    }
    public void ResumeTime()
    {
        Time.timeScale = 1;
    }

    public void StopTime()
    {
        Time.timeScale = 0;
    }

}
