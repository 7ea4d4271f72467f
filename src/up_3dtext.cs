using UnityEngine;

/// <summary>
/// Floating 3D text: shows the text in its TextMesh, in the colour given.
/// </summary>
public class up_3dtext : MonoBehaviour
{
    public Color yanse;

    public void NEW(string text, Color color)
    {
        GetComponent<TextMesh>().text = text;
        yanse = color;
    }
}
