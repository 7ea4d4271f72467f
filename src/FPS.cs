using UnityEngine;

/// <summary>
/// Performance mode switch: on when the setting "IS_FPS" is 1 (off by default).
/// </summary>
public class FPS
{
    public static bool fps_open()
    {
        return PlayerPrefs.GetInt("IS_FPS") == 1;
    }
}
