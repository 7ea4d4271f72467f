using UnityEngine;

/// <summary>
/// Floating 3D text.
/// </summary>
public class up_3dtext : MonoBehaviour
{
    public void NEW(string text, Color color)
    {
        throw new System.NotImplementedException();
    }
}
