using UnityEngine;

public class DayNightCycleBehaviour : MonoBehaviour
{
    public static DayNightCycleBehaviour instance;

    void Awake()
    {
        instance = this;
    }

    // Resumes the cycle that a colour round paused by disabling it.
    public void Continue()
    {
        enabled = true;
    }
}
