using UnityEngine;

/// <summary>
/// Performance mode switch.
/// </summary>
public class FPS
{
    public static bool fps_open()
    {
        throw new System.NotImplementedException();
    }
}
